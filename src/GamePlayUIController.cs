/*
 * Handles the gameplay buttons. Start requests an interstitial ad and plays or stops the "GamePlay
 * Music" source according to the "Music" preference. PauseGame shows the ad, hides the HUD, opens
 * dialog 0 and sets timeScale to 0; Resume undoes those steps.
 */
using UnityEngine;

public class GamePlayUIController : MonoBehaviour {
	
	public DialogueBoxesInteraction dialogManager;
	public AudioClip btnClickSound;
	
	AudioSource aSource;
	
	// Use this for initialization
	void Start () {
     GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
	
		aSource = GameObject.Find("GamePlay Music").GetComponent<AudioSource>();
		
		if(PlayerPrefs.GetInt("Music") == 1)
		{
			aSource.Play();
		}
		else
		{
			aSource.Stop();	
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
	public void Resume()
	{
		Time.timeScale = 1;
		dialogManager.UnLoadDialogScreen(0);	
		GameObject.Find("Hood Controller").SendMessage("EnableHood");
	}
	
	public void Retry()
	{
		buttonClick();
		
		Application.LoadLevel("GamePlay");
	}
	
	public void MainMenu()
	{
		buttonClick();
		
		Application.LoadLevel("MainMenu");
	}
	
	public void NextLevel()
	{


				buttonClick();
		
		// A missing "Level Number" reads as 0, so the first call stores 1; a stored 3 becomes 4.
		PlayerPrefs.SetInt("Level Number", PlayerPrefs.GetInt("Level Number") + 1);
		Application.LoadLevel("LoadingScene5");
	}
	
	public void PauseGame()
	{
		// Pause requests are ignored while Manager.isAnimRUn is set.
		if(!Manager.isAnimRUn)
		{
				GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			buttonClick();
			
			GameObject.Find("Hood Controller").SendMessage("DisableHood");
			dialogManager.LoadDialogScreen(0);	
			Time.timeScale = 0;
		}
	}
	
	public void buttonClick()
	{
				// The click plays only when the "Sound" preference is exactly 1.
				if(PlayerPrefs.GetInt("Sound") == 1)
		{
				AudioSource.PlayClipAtPoint(btnClickSound ,transform.position);
		}
	}
}
