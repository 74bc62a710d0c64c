using UnityEngine;

public class EnemyAI : MonoBehaviour {
	Animator anim;
	public float speed;
	public float timer = 3.0f;
	public float gravity = 3.0f;
	// Points made from in an empty
	public GameObject[] points;
	// Current Point to go to
	private int currPt;

	// Use this for initialization
	void Start () 
	{
		anim = GetComponent<Animator>();
	}

	//Trigger the animation clip
	public void Fire(){
		anim.SetInteger("animState",2);
	}

	public void Fall(){
		anim.SetInteger("animState",3);
	} 


	public void Idle(){
		anim.SetInteger("animState",0);
	}

	// Walk from point to point
	public void Walk(){
		anim.SetInteger("animState",1);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(GameManager.Instance.mainstate == GameManager.MainStates.GAME)		
		{
			// State 2 has no timer, so the enemy keeps facing the player until a call changes
			// state.
			if(anim.GetInteger("animState") == 2){ // Attack and look at player
			transform.LookAt(Player.Instance.transform);
			}
			else if(anim.GetInteger("animState") == 1){ // Walk

				timer -= Time.deltaTime;
				// Idle and walk share this timer, so the enemy alternates between them; the first
				// period uses the set timer value, later ones 3 seconds.
				if (timer <= 0.0f){
					timer = 3.0f;
					this.anim.SetInteger("animState",0);
				}

				// Walking needs at least one point.
				transform.LookAt(points[currPt].transform.position);
			transform.position = Vector3.MoveTowards(transform.position,points[currPt].transform.position,speed*Time.deltaTime);

			//Go on to the next point
			if(Vector3.Distance(transform.position,points[currPt].transform.position) < 0.5f)
			{
				// Within 0.5 units counts as reached; the index wraps to 0 so the patrol loops.
				currPt++;
				if(currPt >= points.Length){
					currPt = 0;
				}
			}

			transform.forward += transform.forward*speed*Time.deltaTime;
			}
			else if(anim.GetInteger("animState") == 0){ // Idle
						timer -= Time.deltaTime;
				if (timer <= 0.0f){
					timer = 3.0f;
					this.anim.SetInteger("animState",1);
				}
			}
		}
	}
}
