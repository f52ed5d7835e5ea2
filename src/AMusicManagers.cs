/*
 * Keeps one object that plays looping background music and button clicks, and every play depends
 * on MainMenu.vol. Start adds two AudioSources, starts the menu track and marks the object to
 * survive scene loads. Other scripts then switch tracks or re-apply the volume flag.
 */
using UnityEngine;

public class AMusicManagers : MonoBehaviour {

	public AudioClip bgMusic_MenuClip;
	public AudioClip bgMusic_GamePlayClip;
	public AudioClip bgbuttonSound_Clip;
	public static AudioClip buttonSound_Clip;

	public AudioSource bgMusic;
	static AudioSource buttonSound;

	// Use this for initialization
	void Awake ()
	{
	
	}
	void Start () {
		bgMusic = gameObject.AddComponent<AudioSource>();
		bgMusic.loop = true;
		bgMusic.clip = bgMusic_MenuClip;
		bgMusic.volume = 0.5f;
		
		
  if(MainMenu.vol == true)
        {
		bgMusic.Play();
        }
		buttonSound = gameObject.AddComponent<AudioSource>();
		buttonSound.clip = buttonSound_Clip;
		buttonSound.volume = 1.0f;
		// playButtonSound passes this static clip to PlayOneShot, so the clip copied here is what
		// is heard, not the source's own clip.
		buttonSound_Clip=bgbuttonSound_Clip;
		DontDestroyOnLoad(gameObject);	
	}

	public void setGamePlayBGMusic()
	{
		bgMusic.clip = bgMusic_GamePlayClip;
		if(MainMenu.vol == true)
		{
		bgMusic.Stop();
		bgMusic.Play();
		}
	}
	public void setMenuBGMusic()
	{
		bgMusic.clip = bgMusic_MenuClip;
		if(MainMenu.vol == true)
        {
		bgMusic.Stop();
		bgMusic.Play();
        }
	}

	public void setVolume()
	{
		if(MainMenu.vol == true)
		{
			bgMusic.Play();
		}
		else { 
			bgMusic.Stop();
		}
    }
	public static void playButtonSound()
		{
		if(MainMenu.vol == true)
		{
    		buttonSound.PlayOneShot(buttonSound_Clip);
		}
		}
	
}
