/*
 * Drives a CharacterController straight along its facing at runSpeed during the GAME state, adding
 * gravity while airborne, and turns or slows it on collisions; the static Instance points at the
 * most recently awakened copy.
 */
using UnityEngine;

public class CharacterMove : MonoBehaviour{
	private static CharacterMove instance;
	public static CharacterMove Instance
	{
		get{ return instance; }
	}
    
	public float rotationDamping = 20.0f;
	public float runSpeed = 10.0f;
	public float jumpSpeed = 8.0f;
	
	public int gravity = 20;
	public Animator chara;
	
	private bool canJump;
	private float moveSpeed = 0.0f;
	private float verticalVel = 0.0f;
    public float mytimer = 5f;
	private CharacterController controller;
	public float timer;
	public float timestep;

    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        timer = timestep;
        controller = GetComponent<CharacterController>();
        chara.SetInteger("chara", 0);
    }
    void UpdateMovement()
	{		
		Vector3 moveDirection = transform.forward;
		moveDirection *= runSpeed;
        // Horizontal speed and accumulated vertical velocity are combined, then scaled by
        // deltaTime so movement is per second.
        controller.Move((moveDirection + new Vector3(0, verticalVel, 0)) * Time.deltaTime);
	}
	void Update()
	{
        if (GameManager.Instance.mainstate == GameManager.MainStates.GAME)
        {
            if (controller.isGrounded == true)
                canJump = true;
            else
                verticalVel += Physics.gravity.y * Time.deltaTime;
            
            UpdateMovement();

            // Resetting after the move keeps fall speed from building up while standing on ground.
            if (controller.isGrounded == true)
                verticalVel = 0.0f;
        }
    }
	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if (hit.gameObject.tag == "tree") {
			// Each contact frame turns the character 2 degrees, so it gradually steers around the
			// obstacle.
			transform.localEulerAngles += new Vector3(0,2,0);
		}
		if(hit.gameObject.tag=="pumpkin"){
			transform.localEulerAngles+= new Vector3(0,2,0);
        }
        if (hit.gameObject.tag == "player")
        {
            chara.SetInteger("chara", 1);
            runSpeed = 5f;
        }
    }
}
