/*
 * On the first collision, replaces this object's model with the PhysicsObjects group. It shows
 * that group, hides its own mesh, and takes its Rigidbody out of physics by making it kinematic
 * and turning off collisions. Enabling the object undoes each of these steps, so a pooled or
 * reactivated effect can collide again.
 */
using UnityEngine;

public class RFX4_ReplaceModelOnCollision : MonoBehaviour
{
    public GameObject PhysicsObjects;

    private bool isCollided = false;
    private Transform t;

    void OnCollisionEnter(Collision collision)
    {
        if (!isCollided)
        {
            isCollided = true;
            PhysicsObjects.SetActive(true);
            var mr = GetComponent<MeshRenderer>();
            if (mr)
                mr.enabled = false;
            var rigidbody = GetComponent<Rigidbody>();
            rigidbody.isKinematic = true;
            rigidbody.detectCollisions = false;
        }
    }

    void OnEnable()
    {
        isCollided = false;
        PhysicsObjects.SetActive(false);
        var mr = GetComponent<MeshRenderer>();
        if (mr)
            mr.enabled = true;
        var rigidbody = GetComponent<Rigidbody>();
        rigidbody.isKinematic = false;
        rigidbody.detectCollisions = true;
    }
}
