/*
 * Keeps an Animator reference and publishes the most recently awakened instance as Instance.
 */
using UnityEngine;

public class QasyeAttack : MonoBehaviour
{
	public Animator Qasye;

	private static QasyeAttack instance;
	public static QasyeAttack Instance
	{
		get { return instance; }
	}

	private void Awake()
	{
		instance = this;
	}
}
