using UnityEngine;

public class Forceplayer : MonoBehaviour {
	public float hoverForce;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Runs on every physics step while an "f1"-tagged collider stays inside the trigger.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "f1" && GetComponent<Rigidbody>() == null) {
			gameObject.AddComponent<Rigidbody>();
			Debug.Log("jhjk");
		}
	
	}
}
