/*
 * Seeds the level progress keys on first run, opens level buttons from saved progress, and on a
 * pick stores the chosen level, shows an interstitial and loads the loading scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelSelection : MonoBehaviour {

	public Button[] levelButton;
	public AudioClip btnClickSound;
	void Awake()
	{
		if (PlayerPrefs.GetInt("Level Number") == 0)
		{
			PlayerPrefs.SetInt("Level Number", 1);
		}
		
		if (PlayerPrefs.GetInt("Level Completed") == 0)
		{
			PlayerPrefs.SetInt("Level Completed", 2);
		}
	}

	// Use this for initialization
	void Start () {
		// "Level Completed" starts at 2, so only button 0 opens at first. A stored value n opens
		// buttons 0 through n-2.
		for (int i = 0; i < PlayerPrefs.GetInt("Level Completed") - 1; i ++)
		{
			levelButton[i].interactable = true;
		}
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void SettingLevels(int levelNumber)
	{	
		buttonClick();
		
		PlayerPrefs.SetInt("Level Number", levelNumber);
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		Application.LoadLevel("LoadingScene5");
	}
	public void buttonClick()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			AudioSource.PlayClipAtPoint(btnClickSound, transform.position);
    	}
	}
	
}
