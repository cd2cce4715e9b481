/*
 * On each enable, turns on physics and collisions for the attached Rigidbody. After
 * TimeDelayToDeactivate seconds it makes the body kinematic with collisions off, which freezes it.
 */
using UnityEngine;

public class RFX4_DeactivateRigidbodyByTime : MonoBehaviour {

    public float TimeDelayToDeactivate = 6;

    void OnEnable()
    {
        var rb = GetComponent<Rigidbody>();
        rb.isKinematic = false;
        rb.detectCollisions = true;
        Invoke("Deactivate", TimeDelayToDeactivate);
    }

    void Deactivate()
    {
        var rb = GetComponent<Rigidbody>();
        rb.isKinematic = true;
        rb.detectCollisions = false;
    }
}
