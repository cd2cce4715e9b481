/*
 * Hides ActivatedGameObject each time this object is enabled and shows it Delay seconds later. If
 * this object is disabled first, the pending show is cancelled.
 */
using UnityEngine;

public class RFX4_StartDelay : MonoBehaviour
{


    public GameObject ActivatedGameObject;
    public float Delay = 1;

    void OnEnable()
    {
        ActivatedGameObject.SetActive(false);
        Invoke("ActivateGO", Delay);
    }
    void ActivateGO()
    {
        ActivatedGameObject.SetActive(true);
    }
    void OnDisable()
    {
        CancelInvoke("ActivateGO");

    }
}
