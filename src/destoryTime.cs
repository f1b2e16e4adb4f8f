/*
 * Plays the object's audio if the saved sound setting is 1, then destroys the object after
 * destroyTime seconds.
 */
using UnityEngine;

public class destoryTime : MonoBehaviour {

	public float destroyTime = 5f;

	// Use this for initialization
	void Start () {
	

				if(PlayerPrefs.GetInt("sound")==1)
				{
					gameObject.audio.Play();
				}

		Destroy(gameObject, destroyTime);
	}
	void OnCollisionEnter (Collision col)
	{
		// Any collision also schedules removal half a second later.
		Destroy(gameObject, 0.5f);
	}
}
