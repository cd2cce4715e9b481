/*
 * Hides the object DeactivateTime seconds after each enable. The timer starts in the first Update
 * after enabling, not in OnEnable.
 */
using UnityEngine;

public class RFX4_DeactivateByTime : MonoBehaviour {

    bool canUpdateState;
    public float DeactivateTime = 3;

    void OnEnable()
    {
        canUpdateState = true;
    }

    void Update()
    {
        if (canUpdateState) { 
            canUpdateState = false;

            Invoke("DeactivateThis", DeactivateTime);
        }
    }

    void DeactivateThis()
    {
        this.gameObject.SetActive(false);

    }
}
