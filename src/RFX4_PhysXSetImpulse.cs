/*
 * Pushes the attached Rigidbody along its own forward axis on every physics step, using the chosen
 * ForceMode. When the component is disabled, the body's velocity is set to zero.
 */
using UnityEngine;

public class RFX4_PhysXSetImpulse : MonoBehaviour
{

    public float Force = 1f;
    public ForceMode ForceMode;

    private Rigidbody rig;
    private Transform t;

    void Start()
    {
        rig = GetComponent<Rigidbody>();
        t = transform;
    }

    void FixedUpdate()
    {

        if (rig != null)
            rig.AddForce(t.forward * Force, ForceMode);
    }

    void OnDisable()
    {
        if (rig != null) rig.velocity = Vector3.zero;
    }
}
