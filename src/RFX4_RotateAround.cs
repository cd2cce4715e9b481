/*
 * Spins the object by RotateVector degrees per second for LifeTime seconds and puts back its start
 * rotation each time it is re-enabled. A LifeTime of 0.0001 or less spins it forever.
 */
using UnityEngine;

public class RFX4_RotateAround : MonoBehaviour
{
    public Vector3 Offset = Vector3.forward;
    public Vector3 RotateVector = Vector3.forward;

    public float LifeTime = 1f;

    private Transform t;
    private float currentTime;

    Quaternion rotation;
    void Start()
    {
        t = transform;
        rotation = t.rotation;

    }

    void OnEnable()
    {
        currentTime = 0;
        // t is still null on the very first enable, because OnEnable runs before Start.
        if (t != null)
            t.rotation = rotation;
    }

    void Update()
    {
        if (currentTime >= LifeTime && LifeTime > 0.0001f)
            return;

        currentTime += Time.deltaTime;
        t.Rotate(RotateVector * Time.deltaTime);
    }
}
