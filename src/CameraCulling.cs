/*
 * Makes this camera cull layer 8 objects beyond 50 units.
 */
using UnityEngine;

public class CameraCulling : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		float[] dist = new float[32];

		dist [8] = 50f;


		GetComponent<Camera>().layerCullDistances = dist;
	}
	

}
