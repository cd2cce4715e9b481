/*
 * Records the world position, rotation and local scale the first time the object is enabled or
 * disabled. On every later enable and disable it restores them, so a reused effect starts from its
 * first pose.
 */
using UnityEngine;

public class RFX4_OnEnableResetTransform : MonoBehaviour {

    private Transform t;
    private Vector3 startPosition;
    private Quaternion startRotation;
    private Vector3 startScale;
    private bool isInitialized = false;

    void OnEnable()
    {

        if (!isInitialized)
        {
            isInitialized = true;
            t = transform;
            startPosition = t.position;
            startRotation = t.rotation;
            startScale = t.localScale;
        }
        else
        {
            t.position = startPosition;
            t.rotation = startRotation;
            t.localScale = startScale;
        }
    }

    /// <summary>
    /// This repeats the record-or-restore step of OnEnable. Because it also restores on disable,
    /// the object already sits at its start pose while it is inactive.
    /// </summary>
    void OnDisable()
    {
        if (!isInitialized)
        {
            isInitialized = true;
            t = transform;
            startPosition = t.position;
            startRotation = t.rotation;
            startScale = t.localScale;
        }
        else
        {
            t.position = startPosition;
            t.rotation = startRotation;
            t.localScale = startScale;
        }
    }
}
