using UnityEngine;

public class MenuSound : MonoBehaviour {

	// On when the "Sound" setting is 1; GameMusicONOFF turns it on at first run.
	public static bool is_Sound_On {
		get { return PlayerPrefs.GetInt("Sound") == 1; }
	}
}
