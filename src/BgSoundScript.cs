/*
 * Keeps this sound object alive across scene loads instead of destroying it.
 */
using UnityEngine;

public class BgSoundScript : MonoBehaviour
{
	void Start ()
	{
		DontDestroyOnLoad(gameObject);
	}

	void Update ()
	{
	}
}
