using UnityEngine;


public class AnimationController : MonoBehaviour {

// INSTANCE
	static AnimationController instance;
	Animator anim;

	public GameObject cam;



   	 //Getter for the instance
    public static AnimationController Instance
    {
        get { return instance; }
    }

    void Awake(){
    	instance = this;
    }

	// Use this for initialization
	void Start () {

		// Reset and CheckAnim use anim, so they need Start to have run first.
		anim = GetComponent<Animator>();
	
	}

	public void Reset(){
		anim.SetInteger("animState",2); //Enter flying by default
	}

	public void CheckAnim(float pos){
		// Positive pos switches to flying unless already taking off (1) or flying (2); negative
		// pos glides unless already gliding (3); zero leaves the state unchanged.
		if(pos > 0.0f && anim.GetInteger("animState") != 1 && anim.GetInteger("animState") != 2){
			Fly();
		}else if(pos < 0 && anim.GetInteger("animState") != 3){
			Glide();
		}

	}

	//Starts the flight at the beginning of the game
	public void FlyStart(){
		anim.SetInteger("animState",1); //Enter flying
		cam.GetComponent<SmoothFollow>().enabled = true;
	}

	public void Fly(){
		anim.SetInteger("animState",2); //Enter flying
	}

	public void Glide(){
		anim.SetInteger("animState",3); //Enter gliding
	}

	// Update is called once per frame
	void Update () {
	
	}
}
