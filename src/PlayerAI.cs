/*
 * Plays the opening ride. Start shows AiPlayer and Hint and hides Player, GUI and Timer. Each
 * frame, Update keeps the rider on the terrain surface and steers it toward the entries of Points,
 * one at a time in order. At the last point it plays the dismount animation once. Three seconds
 * later it hides AiPlayer and Hint and shows Player, GUI and Timer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerAI : MonoBehaviour {
	public Transform myTransform;

	public Transform myTransformArcher;
	public GameObject[] Points;
	public GameObject currentPoint;

	public float moveSpeed = 3f;
	public int rotationSpeed = 120;

	/// <summary>
	/// range and range2 bound the distance bands that Update tests. When both are 100, the
	/// turn-only band matches only at exactly 100.
	/// </summary>
	public float range = 100f;
	public float range2 = 100f;
	/// <summary>
	/// Arrival distance: once within it, the next point becomes the target.
	/// </summary>
	public float stop;
	public float deerSpeed;
	public float enemyStopingDistance = 9.8f;
	private float next;
	
	private int index;

	private Transform targetobj;

	public bool inPlayerInRange = false;

	private bool is_off;
	public bool isFound = false;
	public int tempIndex;

	public GameObject Player;
	public GameObject AiPlayer;
	public GameObject GUI;
	public GameObject Hint;
	public GameObject Timer;

	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.GetInt ("sound") == 1) {
			gameObject.audio.Play();}
		Player.SetActive (false);
		AiPlayer.SetActive (true);
		GUI.SetActive (false);
		Timer.SetActive (false);
		myTransform = this.gameObject.transform;	
		
		index = 0;
		currentPoint = Points [index];
		targetobj = currentPoint.transform;	
		
		
		Hint.SetActive (true);
		is_off = false;
	}
	void Update () 
	{	
		Vector3 localpos = this.transform.position;
		localpos.y = Terrain.activeTerrain.SampleHeight(this.transform.position) + Terrain.activeTerrain.transform.position.y;
		
		this.transform.position = localpos;
		
		float distance = Vector3.Distance (myTransform.position, targetobj.position);
		float distance2 = Vector3.Distance (myTransform.position, GameObject.FindWithTag ("Player").transform.position);
		
		// Bands by distance to the target: from range to range2 it only turns; from stop to range
		// it turns and moves forward, unless isFound is set; at stop or less it advances to the
		// next point. Beyond range2, nothing happens.
		if (distance <= range2 && distance >= range) {
			myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (targetobj.position - myTransform.position), rotationSpeed * Time.deltaTime);
		} else if (distance <= range && distance >stop && !isFound) {
			myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (targetobj.position - myTransform.position), rotationSpeed * Time.deltaTime);
			myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
		} else if (distance <= stop){
			if (index < Points.Length - 1) {
				index++;
				tempIndex = index;
				currentPoint = Points[index];
				targetobj = currentPoint.transform;
				// Only one frame of turning toward the new target; the bands above do the rest of
				// the turning on later frames.
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (targetobj.position - myTransform.position), rotationSpeed * Time.deltaTime);
			
			} else {
				animation.Play("horseIdle");
				gameObject.audio.Stop ();
				// The last-point branch runs every frame after arrival, so is_off keeps the
				// dismount animation and the delay coroutine from starting more than once.
				if(!is_off){
					is_off=true;
					myTransformArcher.animation.wrapMode= WrapMode.Once;
					myTransformArcher.animation.Play("archerHorseGetOff");
					Wait();
					
					
				}
			}
		}	
	}
	public void Wait()
	{
		StartCoroutine(Delay());
	}
	IEnumerator Delay()
	{ 
		// WaitForSeconds uses scaled time, so setting Time.timeScale to 0 during a pause holds off
		// the switch to the player.
		yield return new WaitForSeconds(3);
		Hint.SetActive (false);
		Player.SetActive (true);
		GUI.SetActive (true);
		AiPlayer.SetActive (false);
		Timer.SetActive (true);
	}	
}
