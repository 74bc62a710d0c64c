/*
 * Pickup that, when the player hits it, plays a sound, shows the health popup, knocks itself away
 * with physics, spawns a one-second spiral effect and raises health once; any other collision
 * hides the popup and removes it after 20 seconds.
 */
using UnityEngine;

public class Corneatables : MonoBehaviour {

	// Use this for initialization
	public bool trigger;
	public GameObject Spral;


	void Start () {
		trigger = true;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnCollisionEnter(Collision col)
	{
		
		if (col.gameObject.tag == "player") {

			SoundManager.Instance.EAtabl();
			GUIManager.Instance.popuphealth.SetActive(true);
			Vector3 newVelocity = new Vector3(2,0,0);
			// Normalizing (2,0,0) gives (1,0,0), so the push is 10 along x.
			newVelocity.Normalize();
			gameObject.AddComponent<Rigidbody>();
			gameObject.rigidbody.AddForce(newVelocity * 10);
			Debug.Log("Score++");
			if (trigger)
			{
				GameObject spiralClones = Instantiate(Spral) as GameObject;
				spiralClones.transform.position = transform.position;
				Destroy(spiralClones, 1.0f);

				
				if(ScoreManager.Instance.currentHealth < 100)
				{
					ScoreManager.Instance.increasehealth();
					
				}
				else{
					
					
					Debug.Log("health is full");
				}
				
				trigger = false;
			}
		}
		else {
			GUIManager.Instance.popuphealth.SetActive(false);
			Destroy(gameObject,20f);
		}

	}
}
