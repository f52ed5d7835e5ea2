/*
 * Turns a GUITexture into a pressable menu button whose action is chosen by BtnType. Update
 * handles touches. A touch that starts on the button swaps in the pressed texture and plays a
 * click. Any touch that ends resets the texture and fires OnActionUp if it ended over the button.
 * On desktop, mouse enter and exit give the same highlight. OnActionUp loads a scene chosen by
 * BtnType and, for retry and next, by MapView.cur_level.
 */
using UnityEngine;

public class Main_Menu : MonoBehaviour {

    public MAINMENUBtn BtnType;
    public GUITexture replay;
    public GUITexture Loading;
    /// <summary>
    /// Index 0 is the normal look and index 1 the pressed look, so at least two textures are
    /// needed.
    /// </summary>
    public Texture2D[] replay_tex;
    public AudioClip click;
    /// <summary>
    /// RATE, MORE and MAIN load no scene in OnActionUp; pressing them only changes the texture.
    /// </summary>
    public enum MAINMENUBtn { PLAY,RATE,MORE,RETRY,NEXT,HOME,MAIN,STORE };


    void Start()
    {
        // Manager sets Time.timeScale to 0 when a run ends; this puts it back to 1 when the scene
        // starts.
        Time.timeScale = 1;
    }

    void Update() {
      
        if(Input.GetKeyDown(KeyCode.Escape)){
			// The back key quits the app from any scene that holds this component.
			Application.Quit();
		}
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    if (this.replay.HitTest(touch.position))
                    {
                        this.replay.texture = this.replay_tex[1];
                        if(MenuSound.is_Sound_On)
                        {
                            audio.PlayOneShot(this.click);
                        }
                    }
                }
                // Every ending touch resets the texture, even one that began elsewhere, so the
                // button never stays in its pressed look after a lift.
                if (touch.phase == TouchPhase.Ended)
                {
                    this.replay.texture = this.replay_tex[0];
                    // The action runs only on release, and only when the finger lifts over the
                    // button. A touch that began off the button but ends on it still fires.
                    if (this.replay.HitTest(touch.position))
                        this.OnActionUp();
                }	
            }
        }
    }
	
    private void OnMouseEnter()
    {
        // Hover feedback only runs on platforms other than Android and iPhone; on those two,
        // touches are handled in Update.
        if (!IsMobile())
        {
            if(MenuSound.is_Sound_On)
                audio.PlayOneShot(this.click, 1);
            this.replay.texture = this.replay_tex[1];
        }
    }

    private void OnMouseExit()
    {
        if (!IsMobile())
            this.replay.texture = this.replay_tex[0];
    }
	
	private void OnActionUp()
	{
		switch (this.BtnType)
		{
			case Main_Menu.MAINMENUBtn.PLAY:
				Application.LoadLevel("MapView");
				return;
			
			case Main_Menu.MAINMENUBtn.RETRY:
                // cur_level picks the scene. Levels 1, 2, 6, 8 and 9 load lvelno_1; levels 0, 3,
                // 4, 5, 7, 10 and 11 load lvelno_2; any other value loads nothing.
                if (MapView.cur_level== 0)
                {
                    Application.LoadLevel("lvelno_2");
                }
                else if (MapView.cur_level== 1)
                {
                    Application.LoadLevel("lvelno_1");
                }
                else if (MapView.cur_level == 2)
                {
                    Application.LoadLevel("lvelno_1");
                }
                else if (MapView.cur_level == 3)
                {
                    Application.LoadLevel("lvelno_2");
                }
                else if (MapView.cur_level == 4)
                {
                    Application.LoadLevel("lvelno_2");
                }
                else if (MapView.cur_level == 5)
                {
                    Application.LoadLevel("lvelno_2");
                }
                else if (MapView.cur_level == 6)
                {
                    Application.LoadLevel("lvelno_1");
                }
                else if (MapView.cur_level == 7)
                {
                    Application.LoadLevel("lvelno_2");
                }
                else if (MapView.cur_level == 8)
                {
                    Application.LoadLevel("lvelno_1");
                }
                else if (MapView.cur_level == 9)
                {
                    Application.LoadLevel("lvelno_1");
                }
                else if (MapView.cur_level == 10)
                {
                    Application.LoadLevel("lvelno_2");
                }
                else if (MapView.cur_level == 11)
                {
                    Application.LoadLevel("lvelno_2");

                }
				return;
			
			case Main_Menu.MAINMENUBtn.MAIN:

                // MAIN leaves the switch without loading anything.
                break;
			case Main_Menu.MAINMENUBtn.HOME:
				Application.LoadLevel("MainMenu");
				return;
			
			case Main_Menu.MAINMENUBtn.NEXT:
                // Same level-to-scene mapping as RETRY, so next and retry open the same scene for
                // a given cur_level.
                if (MapView.cur_level== 0)
                {
                    Application.LoadLevel("lvelno_2");
                }
                else if (MapView.cur_level== 1)
                {
                    Application.LoadLevel("lvelno_1");
                }
                else if (MapView.cur_level == 2)
                {
                    Application.LoadLevel("lvelno_1");
                }
                else if (MapView.cur_level == 3)
                {
                    Application.LoadLevel("lvelno_2");
                }
                else if (MapView.cur_level == 4)
                {
                    Application.LoadLevel("lvelno_2");
                }
                else if (MapView.cur_level == 5)
                {
                    Application.LoadLevel("lvelno_2");
                }
                else if (MapView.cur_level == 6)
                {
                    Application.LoadLevel("lvelno_1");
                }
                else if (MapView.cur_level == 7)
                {
                    Application.LoadLevel("lvelno_2");
                }
                else if (MapView.cur_level == 8)
                {
                    Application.LoadLevel("lvelno_1");
                }
                else if (MapView.cur_level == 9)
                {
                    Application.LoadLevel("lvelno_1");
                }
                else if (MapView.cur_level == 10)
                {
                    Application.LoadLevel("lvelno_2");
                }
                else if (MapView.cur_level == 11)
                {
                    Application.LoadLevel("lvelno_2");

                }
				return;
			
			case Main_Menu.MAINMENUBtn.STORE:
				Application.LoadLevel("Gallary");
				return;
			
			default:
				return;
		}
	}
	
	private bool IsMobile()
	{
		// Only the Android and iPhone players count as mobile; the editor and every other platform
		// count as desktop.
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	}
}
