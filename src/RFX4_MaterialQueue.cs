/*
 * Sets render queue values on the renderer's shared materials, in edit mode as well as in play
 * mode. The queue value goes to the first shared material, and then each entry of queues overrides
 * its matching slot. The loop stops at the material count. The code reruns on every inspector
 * change and on every editor frame.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
[ExecuteInEditMode]
public class RFX4_MaterialQueue : MonoBehaviour {

	public int[] queues;
	[Tooltip("Background=1000, Geometry=2000, AlphaTest=2450, Transparent=3000, Overlay=4000")]
	public int queue = 2000;

	//Subscribe to dispay property tooltips in Unity
	//Background=1000, Geometry=2000, AlphaTest=2450, Transparent=3000, Overlay=4000

	// Use this for initialization
	void Start () 
	{    


		Renderer mfr = GetComponent<Renderer>();
		// If queues is null, everything is skipped, including the single queue value.
		if (mfr==false || mfr.sharedMaterial==false || queues == null)
			return;

		mfr.sharedMaterial.renderQueue = this.queue;
		for (int i=0; i<queues.Length; i++){

			if (i>=mfr.sharedMaterials.Length)
				return;

			mfr.sharedMaterials[i].renderQueue = queues[i];
		}   

		
	}

	void OnValidate()
	{
		Start();
	}

	void Update () {
		if (Application.isPlaying)
			return;   
		
		Start();   
	}


}
