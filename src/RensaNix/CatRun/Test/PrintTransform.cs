/*
 * Debug component whose Odin inspector button logs this GameObject's world position to the Unity
 * console.
 */
using RensaNix.CatRun.Map;
using Sirenix.OdinInspector;
using UnityEngine;

namespace RensaNix.CatRun.Test
{
    public class PrintTransform : MonoBehaviour
    {
        [Button("Print Transform")]
        private void Print()
        {
            Debug.Log("Position:" + transform.position);
        }

    }
}
