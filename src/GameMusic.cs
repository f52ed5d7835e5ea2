/*
 * Runs the menu music toggle, drawn as a GUITexture. Start sets the "Music" preference on first
 * run, tells the "MenuMusic" object MusicOn or MusicOff and picks the matching icon. Taps on
 * mobile (in Update) and clicks elsewhere (in OnMouseUp) flip is_music_On, send the matching
 * message, store the preference and update the icon. Hover only refreshes the icon.
 */
using UnityEngine;

public class GameMusic : MonoBehaviour 
	
{
	public GUITexture menumusic;
	public Texture2D[] music_tex_on;
	public Texture2D[] music_tex_off;
	/// <summary>
	/// It is static, so every instance shares one state and the state outlives this object.
	/// </summary>
	public static bool is_music_On=false;
	
	public static bool is_touch_on_btn;
	void Start () {
	
		
				// GetInt returns 0 for a missing key, so this branch runs only until the flag is
				// written, normally once per install.
				if(PlayerPrefs.GetInt("is_first time game install m") == 0)
		{
		// this will run when game start first time 
		PlayerPrefs.SetInt("is_first time game install m",1);
		// and this below code will make default on sound on if player is not offed it first
			PlayerPrefs.SetInt("Music",1);
			is_music_On=true;
		}
		
		// Any stored value other than 1 counts as off.
		if(PlayerPrefs.GetInt("Music") == 1)
		{
			is_music_On=true;
			
		GameObject.Find("MenuMusic").SendMessage("MusicOn");
				
		}
		else 
		{
			is_music_On=false;
GameObject.Find("MenuMusic").SendMessage("MusicOff");
		}
		
		if(is_music_On == true)
		{
			Debug.Log("music on");
			menumusic.texture = music_tex_on[0];
		}
		else 
		{

			Debug.Log("music on");
			menumusic.texture = music_tex_off[0];	
		}
	
	}
	
	public AudioClip click;
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches) 
			{
				if (touch.phase == TouchPhase.Began)
				{
					// Only a touch that begins inside the icon toggles it, so a held touch toggles
					// once.
					if (menumusic.HitTest(touch.position)) {
						
						
						
						
						// The click plays only when MenuSound.is_Sound_On is true, apart from this
						// music setting.
						if(MenuSound.is_Sound_On == true)
						{
							audio.PlayOneShot(click, 1.0F);	
						}

						
						if(is_music_On == false)
						{
							is_music_On = true;

							if(is_music_On == true)
							{
								menumusic.texture = music_tex_on[0];
								
							}
							else 
							{
								
								menumusic.texture = music_tex_off[0];
							}				
							PlayerPrefs.SetInt("Music",1);
							
							GameObject.Find("MenuMusic").SendMessage("MusicOn");
					
							
						}
						
						else 
						{
							
							is_music_On = false;

							GameObject.Find("MenuMusic").SendMessage("MusicOff");
							
							
							if(is_music_On == true)
							{
								Debug.Log("music on selector");
								menumusic.texture = music_tex_on[0];
								
							}
							else 
							{
								Debug.Log("music off selector");
								
								menumusic.texture = music_tex_off[0];
							}	
							
							PlayerPrefs.SetInt("Music",0);
						}
					}		
				}
				
				if (touch.phase == TouchPhase.Ended) 
				{
				}
			}
		}
		
	}	
	
	void OnMouseEnter()
	{
		
		if(is_music_On == true)
		{
			Debug.Log("music on selector");
			menumusic.texture = music_tex_on[0];
			
		}
		else 
		{
			Debug.Log("music off selector");
			
			menumusic.texture = music_tex_off[0];
		}		
		
		// Hovering over the icon also plays the click when sound is on.
		if(MenuSound.is_Sound_On == true)
		{
			audio.PlayOneShot(click, 1.0F);	
		}

	}
	
	void OnMouseExit()
	{
		
		if(is_music_On == true)
		{
			Debug.Log("music on selector");
			menumusic.texture = music_tex_on[0];
			
		}
		else 
		{
			Debug.Log("music off selector");
			
			menumusic.texture = music_tex_off[0];
		}
		
	}
	
	
	
	
	void OnMouseUp()
	{
		// This runs only on non-mobile platforms, where Update's touch handling finds no touches;
		// mobile taps go through Update instead.
		if (!IsMobile ()) {
			if (is_music_On == true) {
					is_music_On = false;
					
					GameObject.Find("MenuMusic").SendMessage("MusicOff");
					
					
					menumusic.texture = music_tex_off [0];
					if (MenuSound.is_Sound_On == true) {
							audio.PlayOneShot (click, 1.0F);	
					}	
					PlayerPrefs.SetInt ("Music", 0);
					
			} else {
					is_music_On = true;
					
					menumusic.texture = music_tex_on [0];
					PlayerPrefs.SetInt ("Music", 1);
			
			
				GameObject.Find("MenuMusic").SendMessage("MusicOn");
					
					
			}
		}
	}
	bool IsMobile ()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer
			|| Application.platform == RuntimePlatform.Android;
	}
}
