/*
 * When something hits it, a "player" hit sets goatAnim to 2, adds 5 to score, plays both attack
 * sounds and shows PopUp. Any other hit hides PopUp and plays one sound.
 */
using AssemblyCSharp;
using UnityEngine;

public class Audiance : MonoBehaviour
{
	public bool trigger;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "player")
		{
			Player.Instance.anim.SetInteger("goatAnim", 2);
			StaticClass.score += 5;
			SoundManager.Instance.babyattack();
			SoundManager.Instance.babyattack1();
			GUIManager.Instance.PopUp.SetActive(true);
		}
		else
		{
			GUIManager.Instance.PopUp.SetActive(false);
			SoundManager.Instance.babyattack1();
		}
	}
}
