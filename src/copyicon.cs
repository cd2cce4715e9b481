/*
 * Builds a grid of Num procedural-material icons at Start. Each copy of Icon becomes a child of
 * this object. Its hue, pattern amount and side count cycle through the arrays by index, its seed
 * is the index, and RebuildTextures applies the values.
 */
using UnityEngine;

public class CopyIcon : MonoBehaviour {

	public GameObject Icon;
	public int Num;

	int[] hsv = {6, 38, 92, 173, 213, 265, 294, 330 };
	int[] pattern = {1, 2, 3, 4, 5 };
	int[] side = {3, 4, 5, 6 };

	// Use this for initialization
	void Start () {
		int k = 0;
		for (int i = 0; i < Num; i++)
		{
            // k wraps from 16 to 0 and i / 16 picks the row, so icons sit 0.2 units apart in rows
            // of 16; e.g. i = 17 lands at (0.2, 0.2, 0).
            var n = GameObject.Instantiate(Icon, new Vector3(k / 5.0f, (i / 16) / 5.0f, 0), new Quaternion(), this.transform);
			Material tmpMaterial = n.GetComponent<Renderer> ().material;
			ProceduralMaterial tmpProcMaterial = tmpMaterial as ProceduralMaterial;
			tmpProcMaterial.SetProceduralFloat ("$randomseed", i + 0.0f);
			tmpProcMaterial.SetProceduralColor ("outputcolor",
			                                    Color.HSVToRGB (hsv[i % hsv.Length] / 359.0f, 222/255.0f, 174/255.0f));
			tmpProcMaterial.SetProceduralFloat ("pattern_amount", 
			                                    pattern[i % pattern.Length]);
			tmpProcMaterial.SetProceduralFloat ("Sides", 
			                                    side[i % side.Length]);
			tmpProcMaterial.RebuildTextures ();
			k++;
			if (k == 16)
				k = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
