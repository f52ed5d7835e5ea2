using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

/// <summary>
/// Draws every on-screen layer of a level through OnGUI (hint screen, pause menu, pause button,
/// mission complete and failed) and drives Time.timeScale to match.
/// </summary>
public class Controllergame : MonoBehaviour
{

		/// <summary>
		/// Static, so other scripts can read these flags; statics outlive scene loads, which is why
		/// Awake resets them.
		/// </summary>
		public static bool hintscreen;


		public static bool resume = true;

		// These are styles for Dialog box and Buttons our scene
		public GUIStyle startShootingStyle;
		public GUIStyle backBtnStyle;
		
		// These are our Textures
		public Texture hintTexture;

		public Texture HomeTexture;

		public Texture ResumeTexture;

		public Texture RestartTexture;

		public Texture playerTexture;

		// Reference to the scale value used to change the GUI based on the screen Resolution.
		private Vector3 scale;

		public static bool gameOver;
		public bool paused;

		public Texture pausebtn;
		public Texture bgtexture;
		public GUIStyle emptystyle;
		GUIStyle abc;
		GUIStyle def;
		private int highscore;
		
		public Texture bgMissionCompleteTexture;
		public Texture bgMissionFailedTexture;
		public Texture Replaybtn;
		public Texture Nextbtn;

		public GUIStyle btnstyle;

		public int currentLevel;

		public int savedLevel;

		private float originalWidth = 1024f;  // define here the original resolution
		private float originalHeight = 768f; // you can use vector2 to store width and height


		/// <summary>
		/// Each level load starts frozen behind the hint screen; only the start button sets
		/// timeScale back to 1.
		/// </summary>
		void Awake() {
			hintscreen = true;			
			gameOver = false;
			paused = false;
			resume = false;
			ZombieCount.isMissionComplete = false;
			Time.timeScale = 0.0F;
				
			
			
		}

		// Use this for initialization
		void Start()
		{


			currentLevel = Application.loadedLevel;
		// GetInt gives 0 when "Level" was never saved, so any level above index 0 gets saved on
		// start.
		savedLevel = PlayerPrefs.GetInt("Level");

		}

		// Update is called once per frame
		void Update()
		{

			// When escape button is pressed, We pause the game
			if (Input.GetKeyDown(KeyCode.Escape))
			{

				resume = false;
				paused = true;
				Time.timeScale = 0.0F;
				
				
			}


		}

		void OnGUI()
		{
			// Compute how much to scale the GUI
			// We use our OriginalWidth height in this computation.(To be precise we use
			// that to get the scale relative to the original screen)

			scale.x = Screen.width / originalWidth;
			// All rects below are in 1024x768 units; a 2048x1536 screen gives scale 2,2 and
			// doubles them.
			scale.y = Screen.height / originalHeight;
			scale.z = 1;

			// Backup the GUI first
			Matrix4x4 svMat = GUI.matrix; // save current matrix
			// Substitute the GUI matrix with the new matrix so that the GUI draws at the right scale
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

			// If this is our first time loading the game, We display Intro


			// Our GUI here!
			if (hintscreen)
			{
				GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight), hintTexture);
				
				// Spans x 752 to 1035 and y 658 to 713 in design units.
				if (GUI.Button(new Rect(originalWidth/2 + 240, originalHeight - 110, 283, 55), string.Empty, startShootingStyle))
			{
					


					// Saving before play means reaching a level unlocks it, even if it is then
					// lost.
					SavingLevel();

					hintscreen = false;

					gameOver = false;

					paused = false;

					resume = true;

					Time.timeScale = 1.0F;
				
				
			}

							if (GUI.Button (new Rect (0, originalHeight-110, 183, 55), string.Empty, backBtnStyle)) {


					Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
			Handheld.StartActivityIndicator();
					Application.LoadLevel ("LevelSelection");

					
					
					
					

				} 
			

			

		}
			else{

			GUI.DrawTexture (new Rect (40, 10, 100, 79),playerTexture);
				if (!gameOver)
			{
					
					
					// Escape in Update or the pause button sets paused; the overlay covers the
					// level while time is frozen.
					if (paused)
				{
					GUI.DrawTexture (new Rect(0,0, originalWidth, originalHeight), bgtexture);
					
					
					if (GUI.Button (new Rect (originalWidth / 2 - 100, originalHeight / 2 - 120, 320, 45), ResumeTexture, emptystyle)) {
						paused = false;
						resume = true;
						Time.timeScale = 1.0F;

					}
					
					if (GUI.Button (new Rect (originalWidth / 2 - 100, originalHeight / 2 - 20, 320, 45), RestartTexture, emptystyle)) {
						// timeScale is global and survives scene loads, so it is set back before
						// every load below.
						Time.timeScale = 1.0F;
						resume = true;
						Application.LoadLevel (Application.loadedLevel);

					}
					
					if (GUI.Button (new Rect (originalWidth / 2 - 80, originalHeight / 2 + 80, 320, 45), HomeTexture, emptystyle)) {

						Time.timeScale = 1.0F;
						resume = true;
						
						GameObject bgmusic = GameObject.FindGameObjectWithTag("MusicManager");
					Destroy(bgmusic);
						Application.LoadLevel ("MenuScene");
					}
					
				}
				
				// The pause button shows only while resume is true, that is after start or resume.
				if (resume) {
					if (GUI.Button (new Rect (originalWidth - 150, 10, 100, 100), pausebtn, emptystyle)) {
						resume = false;
						paused = true;
						Time.timeScale = 0.0F;
					}
				}
					
			}
				if (gameOver)
			{
				if (ZombieCount.isMissionComplete)
				{
							GUI.DrawTexture (new Rect(0,0, originalWidth, originalHeight), bgMissionCompleteTexture);

							if (GUI.Button (new Rect (originalWidth / 2 - 430, originalHeight / 2 + 150, 249, 65), HomeTexture, emptystyle)) {
								
								Time.timeScale = 1.0F;
								
								
								GameObject bgmusic	= GameObject.FindGameObjectWithTag("MusicManager");
								Destroy(bgmusic);
								Application.LoadLevel(0);
							}


								if (GUI.Button (new Rect(originalWidth/2-115, originalHeight/2 + 150, 249, 65), Replaybtn, btnstyle)) {

								Time.timeScale = 1.0F;
								resume = true;
									gameOver = false;
									Application.LoadLevel(Application.loadedLevel);
						
					
				}
							if( GUI.Button (new Rect(originalWidth/2+217, originalHeight/2 + 150, 249, 65), Nextbtn, btnstyle)) {
					
					Time.timeScale = 1.0F;
					resume = true;
							
							gameOver = false;
					// A press within two seconds of the level loading clears the flags but loads
					// nothing.
					if (Time.timeSinceLevelLoad <= 2)
					{
						return;
					}
					Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
			Handheld.StartActivityIndicator();
					waitBro();
					// Relies on build order: the next level must follow this one in the build
					// index.
					Application.LoadLevel(Application.loadedLevel + 1);
				}
				}
				else if (!ZombieCount.isMissionComplete)
				{
					GUI.DrawTexture (new Rect(0,0, originalWidth, originalHeight), bgMissionFailedTexture);
					
					if (GUI.Button (new Rect (originalWidth / 2 - 400, originalHeight / 2 + 150, 249, 65), HomeTexture, emptystyle)) {
						
						Time.timeScale = 1.0F;
						
							GameObject bgmusic	= GameObject.FindGameObjectWithTag("MusicManager");
						Destroy(bgmusic);
						Application.LoadLevel(0);
					}
					
					
					if (GUI.Button (new Rect(originalWidth/2+200, originalHeight/2 + 150, 249, 65), Replaybtn, btnstyle)) {
						
						Time.timeScale = 1.0F;
						resume = true;

						gameOver = false;
						Application.LoadLevel(Application.loadedLevel);
					
					}
					
				}
		
			}
			}
			
			// We restore the GUI.
			GUI.matrix = svMat; // restore matrix


		}

	public IEnumerator waitBro()
	{
		yield return new WaitForSeconds(5.0f);
	}

	/// <summary>
	/// Only ever raises the saved level: with 3 saved, finishing level 2 leaves 3.
	/// </summary>
	void SavingLevel()
	{
		if (currentLevel > savedLevel)
		{
			PlayerPrefs.SetInt("Level", currentLevel);

		}
	}
    
            
	
	
}
