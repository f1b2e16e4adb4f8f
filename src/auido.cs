using UnityEngine;

public class auido : MonoBehaviour {
	
	public AudioClip shootAudio;
	
	// Use this for initialization
	void Start () {

		AudioSource audioPlayer = GetComponent<AudioSource>();
		// The clip is set even when sound is off.
		audioPlayer.clip=shootAudio;
		Debug.Log("zinda bad");
		// An unset "sound" key reads 0, so it stays silent.
		if(PlayerPrefs.GetInt("sound")==1)
		{
			audioPlayer.Play();
			Debug.Log("zinda bad2");
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
