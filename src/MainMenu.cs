/*
 * Draws the main menu on a 1024x768 layout scaled to the screen: a sound toggle, play and more
 * buttons, and a quit confirmation opened by the back key. GuiOn switches between the normal menu
 * and the confirmation. While it is set, play and more are hidden and the sound button leaves vol
 * alone.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	private Vector3 scale;
	private GUISkin skin;
	public GUIStyle btnstyle;
	public GUIStyle stylebackGround;
	public GUIStyle btnstylePlay;
	public GUIStyle btnstyleMore;
	public GUIStyle btnstyleExit;
	public Texture volumeOn;
	public Texture volumeOff;
	private Texture volume;
	private bool GuiOn = false;
	public GUIStyle AlertBackGroundTexture;
	public GUIStyle AlertTextTexture;
	public GUIStyle AlertYesTexture;
	public GUIStyle AlertNoTexture;

	private float originalWidth = 1024;
	private float originalHeight = 768;
	
	/// <summary>
	/// Static, so it keeps its value across scene loads in this run. Here it only picks which icon
	/// is drawn.
	/// </summary>
	public static bool vol = true;
	void Start () {
		
	}
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			AMusicManagers.playButtonSound();
			GuiOn = true;
		}
	}
	void OnGUI() {
		
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale); // substitute matrix - only scale is altered from standard
		
		GUI.Box(new Rect(0,0,originalWidth,originalHeight),"",stylebackGround);
		
		if(vol){
			volume = volumeOn;
		}else{
			volume = volumeOff;
		}
		if(GUI.Button(new Rect(25, originalHeight-110,64,64),volume,btnstyle) )
		{
			if(!GuiOn){
				vol = !vol;
			}
			// Runs on every press, including while the quit prompt is open and vol stays the same.
			GameObject.Find("Music").GetComponent("AMusicManagers").SendMessage("setVolume");
		}
		if(!GuiOn)
		{
			if(GUI.Button(new Rect(800,  600, 200, 200),"",btnstylePlay) )
		{
			AMusicManagers.playButtonSound();
			Application.LoadLevel("LevelSelection");	
		}
			
			if(GUI.Button(new Rect(originalWidth-250, (originalHeight/2)+130, 283,55),"",btnstyleMore) )
			{
				AMusicManagers.playButtonSound();
				Application.OpenURL("https://play.google.com/store/apps/developer?id=");
			}
		}
		
		if(GuiOn)
		{
			GUI.Box(new Rect ((originalWidth/2) - 265,200, 557,370),"",AlertBackGroundTexture);
			
			GUI.Box(new Rect ((originalWidth/2) - 225,290, 470,50),"",AlertTextTexture);
			if(GUI.Button(new Rect ((originalWidth/2) - 150,430,88,50),"",AlertYesTexture)){
				AMusicManagers.playButtonSound();
				Application.Quit();			
			}
			// Works out to x 592 in layout units: 512 - 230 + 310.
			if(GUI.Button(new Rect ((originalWidth/2) - 230+310,430,88,50),"",AlertNoTexture)){
				AMusicManagers.playButtonSound();
				GuiOn = false;			
			}
		}
		
		
		
		GUI.matrix = svMat; // restore matrix
	}
}
