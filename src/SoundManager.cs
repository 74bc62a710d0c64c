/*
 * Plays fixed entries of s1 through the Instance that Awake sets; babyattack1 needs at least five
 * sources, or indexing throws.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	// 0 play, 1 eating, 2 click, 3 and 4 hits, 5 music.
	public AudioSource[] s1;

	private static SoundManager instance;
	public static SoundManager Instance
	{
		get { return instance; }
	}

	private void Awake()
	{
		instance = this;
	}

	public void EAtabl()
	{
		s1[1].Play();
	}

	public void babyattack()
	{
		s1[3].Play();
	}

	public void babyattack1()
	{
		s1[4].Play();
	}
}
