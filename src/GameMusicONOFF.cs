/*
 * On first launch it sets both the "Sound" and "Music" preferences to 1, each guarded by its own
 * flag. Then it starts or stops the attached AudioSource to match "Music".
 */
using UnityEngine;

public class GameMusicONOFF : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		if (PlayerPrefs.GetInt ("Sound Start First") == 0) {
			PlayerPrefs.SetInt ("Sound" , 1);
			PlayerPrefs.SetInt ("Sound Start First" , 1);
		}
		
		if (PlayerPrefs.GetInt ("Music Start First") == 0) {
			PlayerPrefs.SetInt ("Music" , 1);
			PlayerPrefs.SetInt ("Music Start First" , 1);
		}
		
		// Values other than 0 or 1 leave the audio as it is.
		if (PlayerPrefs.GetInt ("Music") == 1) {
			MusicOn();
		} else if (PlayerPrefs.GetInt ("Music") == 0) {
			MusicOff();
		}
	}
	
	void Start () {
		
		
	}
	
	void MusicOn()
	{
		audio.Play ();
	}
	
	void MusicOff()
	{
		audio.Stop ();
	}
}
