/*
 * Each frame moves the object forward by speedAiCar and turns it by turnRight × AiCarRotationSpeed
 * × speedAiCar, so a stopped mover never turns.
 */
using UnityEngine;

public class AiCharacterMovement : MonoBehaviour
{
	public int AiCarRotationSpeed;

	public int speedAiCar;

	public int turnRight;

	private static AiCharacterMovement aiInstance;

	public static AiCharacterMovement AiInstance => aiInstance;

	private void Awake()
	{
		// The static reference points to whichever instance ran Awake last.
		aiInstance = this;
	}

	private void Start()
	{
	}

	private void Update()
	{
		transform.Translate(Vector3.forward * speedAiCar * Time.deltaTime);
		transform.localEulerAngles += new Vector3(0f, turnRight * AiCarRotationSpeed * speedAiCar * Time.deltaTime, 0f);
	}
}
