/*
 * Each frame, moves this object to the world position of CopiedTransform and leaves its rotation
 * unchanged.
 */
using UnityEngine;

public class RFX4_CopyPosition : MonoBehaviour {

    public Transform CopiedTransform;

    private Transform t;
	// Use this for initialization
	void Start ()
    {
        t = transform;
	}
	
	// Update is called once per frame
	void Update ()
    {
        t.position = CopiedTransform.position;
    }
}
