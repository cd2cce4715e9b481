/*
 * Restarts the assigned effect every ReactivationTime seconds, starting at once, by switching it
 * off and back on.
 */
using UnityEngine;


public class RFX4_DemoReactivation : MonoBehaviour
{

    public GameObject Effect;
    public float ReactivationTime = 5;


	// Use this for initialization
	void Start () {
	
        InvokeRepeating("Reactivate", 0, ReactivationTime);

	}
	
    void Reactivate()
    {
        Effect.SetActive(false);
        Effect.SetActive(true);
    }


}
