/*
 * Child trigger that steers its parent AiCharacterMovement: while touching an object tagged
 * "TurnCollider" it sets turnRight to -1 or 1, and resets it to 0 on exit.
 */
using UnityEngine;

public class AICharacterturn : MonoBehaviour
{
	public AiCharacterMovement parentAI;

	public bool right;

	private void Start()
	{
		if (parentAI == null)
		{
			parentAI = transform.parent.GetComponent<AiCharacterMovement>();
		}
	}

	private void OnTriggerStay(Collider col)
	{
		// The zero check means only the first sensor to touch sets the direction, and it stays set
		// until an exit resets it.
		if (col.gameObject.tag == "TurnCollider" && parentAI.turnRight == 0)
		{
			if (right)
			{
				parentAI.turnRight = -1;
			}
			else
			{
				parentAI.turnRight = 1;
			}
		}
	}

	private void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "TurnCollider")
		{
			parentAI.turnRight = 0;
		}
	}

	private void Update()
	{
	}
}
