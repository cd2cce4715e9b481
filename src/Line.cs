using UnityEngine;

public class Line : MonoBehaviour
{  
    public Vector3 P0;
    public Vector3 P1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void Update()
    {
       
    }
}
