/*
 * Draws a four-slot level picker on a 1024x768 layout scaled to the screen, opening slots up to
 * the level saved in player preferences. Start reads the saved level once, then each OnGUI pass
 * draws the background, the slot buttons and a back button. Update sends the hardware back key
 * down the same exit path as the back button. Picking an open slot shows the activity indicator
 * and loads build scene index one more than the slot.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {

	private Vector3 scale;
	public GUIStyle btnstyleEmpty;
	public GUIStyle  btnstyle01;
	public GUIStyle  btnstyle02;
	public GUIStyle  btnstyle03;
	public GUIStyle  btnstyle04;
	public GUIStyle  btnstyleBack;
    public Texture bgSelectionTexture;
    public Texture[] level;
    /// <summary>
    /// Number of open slots. Start overwrites any inspector value with the "Level" key and turns a
    /// missing key (read as 0) into 1, so slot 0 is open when nothing was saved.
    /// </summary>
    public int savedlevel;
	
	/// <summary>
	/// Virtual layout size. Every Rect below is in these units, and the GUI matrix stretches them
	/// to the real screen.
	/// </summary>
	private float originalWidth = 1024;
	private float originalHeight = 768; 
	

	// Use this for initialization
	void Start () {
        savedlevel= PlayerPrefs.GetInt("Level");
        Debug.Log("SAved"+savedlevel);
        if (savedlevel == 0)
        {
            savedlevel = 1;
        }
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape)){
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
			Handheld.StartActivityIndicator();
			AMusicManagers.playButtonSound();
			// Same exit path as the back button in OnGUI.
			GameObject objToFind = GameObject.FindGameObjectWithTag("MusicManager");
			Destroy(objToFind);
			Application.LoadLevel("MenuScene");	
		}
	
	}
	
	void OnGUI() {
		
		// On a 2048x1536 screen both factors are 2, so the first slot at (332, 264) in layout
		// units is drawn at (664, 528) pixels.
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale); // substitute matrix - only scale is altered from standard
		GUI.DrawTexture(new Rect(0, 0,originalWidth,originalHeight), bgSelectionTexture);
		for (int i = 0; i < 4; i++)
		{
			
			
			// A slot is open when its index is below savedlevel. With savedlevel 2, slots 0 and 1
			// get live buttons and slots 2 and 3 take the locked branch.
			if(i<savedlevel){
				 if (i== 0)
             {
             
                 if (GUI.Button(new Rect((originalWidth / 2) -180, (originalHeight/2)-120, 73, 128), "", btnstyle01))
				 {
					 Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
					 Handheld.StartActivityIndicator();
					 // Loads build index 1 + i, so slot 0 loads scene 1 and slot 3 loads scene 4.
					 Application.LoadLevel(1 + i);		
                 }
             }
             else if (i== 1)
             {
          
                 if (GUI.Button(new Rect((originalWidth / 2) - 25, (originalHeight/2)-128, 73, 128), "", btnstyle02))
				 {	
					 Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
					 Handheld.StartActivityIndicator();
					Application.LoadLevel(1 + i);	
				 }
             } 
             else if (i== 2)
             {
            
                 	if (GUI.Button(new Rect((originalWidth / 2) - 180, originalHeight - 300, 73, 128), "", btnstyle03))
					{	
						Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
						Handheld.StartActivityIndicator();
						Application.LoadLevel(1 + i);	
					}
             }
             else if (i == 3)
             {
                 if (GUI.Button(new Rect(originalWidth - 350, originalHeight - 290, 73, 128), "", btnstyle04))
				{	
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
					Handheld.StartActivityIndicator();
					Application.LoadLevel(1 + i);					
				}
             }
         
			}
			else
			{
				// Locked slots reuse the open positions but show level[4] with the empty style,
				// and their click result is ignored. level must hold at least five textures. Slot
				// 0 has no locked form, so it is not drawn if it ever lands here.
				if (i == 1)
				{
					GUI.Button(new Rect((originalWidth / 2) - 25, (originalHeight / 2) - 128, 73, 128), level[4], btnstyleEmpty);		//Deactivated Button
				}
				else if (i == 2)
				{
					GUI.Button(new Rect((originalWidth / 2) - 180, originalHeight - 300, 73, 128), level[4], btnstyleEmpty);	//Deactivated Button
				}
				else if (i == 3)
				{
					GUI.Button(new Rect(originalWidth - 350, originalHeight - 290, 73, 128), level[4], btnstyleEmpty);		//Deactivated Button
				}
			}
		}
		
		
		if(GUI.Button(new Rect(0, originalHeight-110 , 183,55 ),"",btnstyleBack) ){
			 Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
             Handheld.StartActivityIndicator();
			AMusicManagers.playButtonSound();
			GameObject objToFind = GameObject.FindGameObjectWithTag("MusicManager");
			Destroy(objToFind);
			Application.LoadLevel("MenuScene");	
		}
				 
		
		GUI.matrix = svMat; // restore matrix
	}
}
