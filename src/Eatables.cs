/*
 * Respawning pickup: touching the player hides its first two children and collider, shows the
 * health popup, spawns a one-second spiral and raises health if below 100, then ChildOn restores
 * everything after 60 seconds.
 */
using UnityEngine;

public class Eatables : MonoBehaviour {
	public bool trigger;
	public GameObject Spral;
	// Use this for initialization
	void Start () {
		trigger = true;
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void ChildOn()
	{
		transform.GetChild(0).gameObject.SetActive(true);
		transform.GetChild(1).gameObject.SetActive(true);
		gameObject.GetComponent<BoxCollider>().enabled = true;
		// Rearming trigger here lets the next pickup cycle grant health again.
		trigger = true;
	}
	public void Childoff()
	{	
		transform.GetChild(0).gameObject.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(false);

	}
	void OnCollisionEnter(Collision col)
	{
		
		if (col.gameObject.tag == "player") {

			// Disabling the collider first stops further hits until ChildOn runs.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			Childoff();
			Invoke("ChildOn",60f);
			SoundManager.Instance.EAtabl();
			GUIManager.Instance.popuphealth.SetActive(true);
			GameObject spiralClones = Instantiate(Spral) as GameObject;
			spiralClones.transform.position = transform.position;
			Destroy(spiralClones, 1.0f);
			Childoff();
			if (trigger)
			{

				if(ScoreManager.Instance.currentHealth < 100)
				{
					ScoreManager.Instance.increasehealth();
					Debug.Log("health is fullPPPPPPPPPP");
				}
				
				trigger = false;
			}
		}
	
	}
}
