/*
 * Caches the renderer of a child mesh found by name and swaps that mesh's "_tex" texture on
 * request.
 */
using UnityEngine;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Role
{
    public class RoleModel : MonoBehaviour
    {
        private MeshRenderer _meshRenderer;

        private void Awake()
        {
            var tr = transform.RecursiveFind("polySurface2");
            _meshRenderer = tr.GetComponent<MeshRenderer>();
        }

        public void SetSurface(Texture2D texture2D)
        {
            // Relies on Awake having cached the renderer; Renderer.material gives this renderer
            // its own material instance.
            _meshRenderer.material.SetTexture("_tex",texture2D);
        }
    }
}
