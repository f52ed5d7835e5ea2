/*
 * Plays an opening slideshow that shows each of ten cuttings for two seconds in turn. Then it
 * tells "Game Manager" to LoadMenu 4 and UnLoadMenu 6. Touching the screen makes the same switch
 * at once.
 */
using UnityEngine;
using System.Collections;

public class Frames : MonoBehaviour {
	
	public GameObject[] cuttings;
	
	private bool isQuit;

	// Use this for initialization
	void Start () {
	StartCoroutine(SlideShow());
	}
	
	// Update is called once per frame
	void Update () {
		
		// These messages go out on every frame a finger is down; setting the same screens active
		// or inactive again changes nothing.
		if (Input.touchCount > 0)
		{
			GameObject.Find("Game Manager").SendMessage("LoadMenu", 4);
			GameObject.Find("Game Manager").SendMessage("UnLoadMenu", 6);
		}
	
	}
	
	void OnApplicationQuit()
	{
		// Clears the "SlideShow Start" preference when the application quits.
		PlayerPrefs.SetInt("SlideShow Start" , 0);	
		
	}
	
	IEnumerator SlideShow () {
		
		// cuttings needs at least ten elements. The whole sequence takes about twenty seconds of
		// scaled time.
		cuttings[0].SetActive(true);
		yield return new WaitForSeconds (2);
		cuttings[0].SetActive(false);
		cuttings[1].SetActive(true);
		yield return new WaitForSeconds (2);
		cuttings[1].SetActive(false);
		cuttings[2].SetActive(true);
		yield return new WaitForSeconds (2);
		cuttings[2].SetActive(false);
		cuttings[3].SetActive(true);
		yield return new WaitForSeconds (2);
		cuttings[3].SetActive(false);
		cuttings[4].SetActive(true);
		yield return new WaitForSeconds (2);
		cuttings[4].SetActive(false);
		cuttings[5].SetActive(true);
		yield return new WaitForSeconds (2);
		cuttings[5].SetActive(false);
		cuttings[6].SetActive(true);
		yield return new WaitForSeconds (2);
		cuttings[6].SetActive(false);
		cuttings[7].SetActive(true);
		yield return new WaitForSeconds (2);
		cuttings[7].SetActive(false);
		cuttings[8].SetActive(true);
		yield return new WaitForSeconds (2);
		cuttings[8].SetActive(false);
		cuttings[9].SetActive(true);
		yield return new WaitForSeconds (2);
		cuttings[9].SetActive(false);
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("Game Manager").SendMessage("LoadMenu", 4);
		GameObject.Find("Game Manager").SendMessage("UnLoadMenu", 6);
		
		
	}
	
	/// <summary>
	/// Makes the same screen switch as the end of SlideShow, after half a second.
	/// </summary>
	IEnumerator SlideSkip () {
		
		yield return new WaitForSeconds (0.5f);
		GameObject.Find("Game Manager").SendMessage("LoadMenu", 4);
		GameObject.Find("Game Manager").SendMessage("UnLoadMenu", 6);
	}
}
