/*
 * Runs one zombie-kill mission. Start reads the chosen level from player preferences, sets the
 * kill target and time limit, places the player, turns on that level's objects and plays an intro
 * animation. Update then refreshes health and the countdown each frame in the GamePlay scene. It
 * ends the run once, guarded by isUp, on death, timeout or reaching the kill target. Each ending
 * shows a dialog screen, hides the controls, shows an ad and sets time scale to 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class Manager : MonoBehaviour {

	
	public GameObject Player;
	public GameObject[] Levels;
	public Text kills;
	public Text hint;
	public Text target;
	
	public Text time;
	private int scorePoints = 0;
	public Text scorePointsText;
	public Slider health;
	private float minutes;
	private float seconds;
	private float miliseconds;
	private int deadZombies;
	private int ZombieCounter = 0;
	private int currentLevel;
	public GameObject Hint;
	private int targetZombies;
	private float gameTime;
	public GameObject Weapon;
	public  float playerHealth = 100;
	private HoodControl hoodControls;
	public DialogueBoxesInteraction dialogManager;
	/// <summary>
	/// Set once the run ends by death, timeout or win. It stops the timer and keeps every ending
	/// branch from running again.
	/// </summary>
	private bool isUp;
	bool isMissionCompleted = false;
	public Animator animator;
	public GameObject MovementHint;
	public GameObject TouchHint;
	public AudioSource Attack;
	public Image hit;
	/// <summary>
	/// Static flag that freezes the countdown while true. waitForAnimation holds it for the intro
	/// and the 3-second hint after it, while hintPopup sets it false while its hint shows and true
	/// afterwards.
	/// </summary>
	public static bool isAnimRUn;
	void Start () {
		
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		
		
		hit.enabled = false;
		Time.timeScale = 1;
		
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		
		SetLevels();
		health.value = playerHealth;
		hoodControls = GameObject.Find("Hood Controller").GetComponent<HoodControl>();
		
		animator = GameObject.Find("Player").GetComponent<Animator>();
		
		
	}
	void Update () {		
	
		// This check sits outside the GamePlay scene test, so a death ends the run in any scene.
		// Death and timeout both open dialog 1; a win opens dialog 2.
		if (playerHealth <= 0 && !isUp) {
			
			if(isUp){
				return;
			}
			
			isUp = true;
			
			dialogManager.LoadDialogScreen(1);
			GameObject.Find("Hood Controller").SendMessage ("DisableHood");
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
			}
			
			// With timeScale 0, deltaTime is 0 and WaitForSeconds stops advancing, so the
			// countdown and coroutines halt.
			Time.timeScale = 0;
		}
		if (Application.loadedLevelName == "GamePlay")
		{
			health.value = playerHealth;
			
			if (GameObject.Find ("PauseMenu") || GameObject.Find ("GameOver") || GameObject.Find ("LevelComplete")) {
				Weapon.SetActive (false);
			} else {
				Weapon.SetActive (true);
			}
			if (isUp == false && isAnimRUn == false) {
				gameTime -= Time.deltaTime;
				
				// For example, gameTime 75.4 gives minutes 1 and seconds floor(75.4 - 60) = 15.
				minutes = Mathf.Floor (gameTime / 60);
				seconds = Mathf.Floor (gameTime - minutes * 60);
				
				// A separate counter that climbs 100 per second and wraps to 0 past 99. It is not
				// derived from gameTime.
				miliseconds += Time.deltaTime * 100f;
				if (miliseconds > 99)
					miliseconds = 0;
				
				// {00:00} means argument 0 with format 00, so the text reads like 01:15:42.
				time.text = string.Format ("{00:00}:{01:00}:{02:00}", minutes, seconds, miliseconds);
				
				
			}
			
			if (gameTime < 0 && !isUp) {
				
				if(isUp){
					return;
				}
				
				isUp = true;
				
				
				dialogManager.LoadDialogScreen(1);
				
				GameObject.Find("Hood Controller").SendMessage ("DisableHood");
				
				GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
				
				time.text = string.Format ("{00:00}:{01:00}:{02:00}", 0, 0, 0);
				Time.timeScale = 0;
			}
			
			
			
			// A win needs kills to equal the target exactly. isMissionCompleted limits it to a
			// single award.
			if (targetZombies == deadZombies && isUp == false && isMissionCompleted == false) {
				
				
				
				if(isUp){
					return;
				}
				
				isUp = true;
				
				isMissionCompleted = true;
				
				
				dialogManager.LoadDialogScreen(2);
				
				GameObject.Find ("Hood Controller").SendMessage ("DisableHood");
				
				
				
				// Progress only advances when the newest open level is played. With Level
				// Completed 3 and Level Number 2 the difference is 1, so it becomes 4; replaying
				// level 1 (difference 2) changes nothing.
				if (PlayerPrefs.GetInt ("Level Number") < PlayerPrefs.GetInt ("Level Completed")) {
					if (PlayerPrefs.GetInt ("Level Completed") - PlayerPrefs.GetInt ("Level Number") == 1) {
						
						PlayerPrefs.SetInt ("Level Completed", PlayerPrefs.GetInt ("Level Completed") + 1);
					}
				}	
				
				GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
				Time.timeScale = 0;
				
		
				
			}
		}
    }
	/// <summary>
	/// Adds dead to the kill count, but score and saved ScorePoints grow by a fixed 50, and
	/// BestKill by 1, per call whatever dead is.
	/// </summary>
	private void CalculateDeadZombies(int dead) {
    
        deadZombies = deadZombies + dead;
        kills.text = deadZombies.ToString();
		target.text = deadZombies + " / " + targetZombies;
        scorePoints = scorePoints + 50;
        scorePointsText.text = scorePoints.ToString();
		PlayerPrefs.SetInt("ScorePoints", (PlayerPrefs.GetInt("ScorePoints") + 50));
		PlayerPrefs.SetInt ("BestKill", PlayerPrefs.GetInt ("BestKill") + 1);
    }
    /// <summary>
    /// Each hit removes 5 health, so 20 hits take a run from 100 to 0. The slider updates at once,
    /// then the hit flash and the attack sound, 2 seconds later, start.
    /// </summary>
    private void PlayerHealth() {
		playerHealth = playerHealth - 5;
		
		health.value = playerHealth;
		StartCoroutine (HitPlayer ());
		StartCoroutine (decreaseHealth ());
	}
	
	/// <summary>
	/// Maps Level Number 1 to 8 to a kill target (8, rising by 4 each level to 32 at level 7, then
	/// 40), a time limit, a spawn point named PlayerPoint plus the number, and Levels[n-1], so
	/// Levels needs eight entries. Value 9 resets to 1 and recurses. Any other value leaves the
	/// target and time at 0 and turns on no level.
	/// </summary>
	private void SetLevels()
	{
		if (PlayerPrefs.GetInt("Level Number") == 1)
		{
			targetZombies = 8;
			gameTime = 90;
			Player.transform.position = GameObject.Find("PlayerPoint1").transform.position;
			
			StartCoroutine(waitForAnimation(8,"LevelOne"));
			Levels[0].SetActive(true);
			
		}
		else if (PlayerPrefs.GetInt("Level Number") == 2)
		{
			targetZombies = 12;
			gameTime = 120;
			
			Player.transform.position = GameObject.Find("PlayerPoint2").transform.position;
			StartCoroutine(waitForAnimation(4.5f,"LevelTwo"));
			
			Levels[1].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("Level Number") == 3)
		{
			targetZombies = 16;
			gameTime = 150;
			
			Player.transform.position = GameObject.Find("PlayerPoint3").transform.position;
			
			StartCoroutine(waitForAnimation(8,"LevelThree"));
			
			Levels[2].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("Level Number") == 4)
		{
			targetZombies = 20;
			gameTime = 180;
			Player.transform.position = GameObject.Find("PlayerPoint4").transform.position;
			
			StartCoroutine(waitForAnimation(7.5f,"LevelFour"));
			
			Levels[3].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("Level Number") == 5)
		{
			targetZombies = 24;
			gameTime = 180;
			Player.transform.position = GameObject.Find("PlayerPoint5").transform.position;
			
			StartCoroutine(waitForAnimation(15,"LevelFive"));
			
			Levels[4].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("Level Number") == 6)
		{
			targetZombies = 28;
			gameTime = 210;
			Player.transform.position = GameObject.Find("PlayerPoint6").transform.position;
			StartCoroutine(waitForAnimation(10,"LevelSix"));
			Levels[5].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("Level Number") == 7)
		{
			targetZombies = 32;
			gameTime = 240;
			Player.transform.position = GameObject.Find("PlayerPoint7").transform.position;
			StartCoroutine(waitForAnimation(7.5f,"LevelSeven"));
			Levels[6].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("Level Number") == 8)
		{
			targetZombies = 40;
			gameTime = 180;
			Player.transform.position = GameObject.Find("PlayerPoint8").transform.position;
			StartCoroutine(waitForAnimation(9.5f,"LevelEight"));
			Levels[7].SetActive(true);
		}
		
		
		else if (PlayerPrefs.GetInt("Level Number") == 9)
		{
			PlayerPrefs.SetInt("Level Number", 1);
			
			SetLevels();
		}
		// Slider max is the starting health, so the bar starts full.
		health.maxValue = playerHealth;
		
		target.text = deadZombies +" / " + targetZombies;
		hint.text = "Kill  " + targetZombies + "   Zombies";
		
	}
	private IEnumerator Wait()
	{
		yield return new WaitForSeconds(5);
		
	}
	/// <summary>
	/// Shows the hint for 7 seconds with the controls off and rewrites its text after the first 2.
	/// </summary>
	private IEnumerator hintPopup()
	{
		
		Hint.SetActive(true);
		
		GameObject.Find("Hood Controller").SendMessage ("DisableHood");
	
		isAnimRUn = false;
	
		yield return new WaitForSeconds(2);
		
		hint.text = "Kill  " + targetZombies + "   Zombies";
		yield return new WaitForSeconds(5);
		Hint.SetActive(false);
		
		isAnimRUn = true;

		GameObject.Find("Hood Controller").SendMessage ("EnableHood");
		
	}
	
	private IEnumerator decreaseHealth()
	{
		yield return new WaitForSeconds(2);
		Attack.Play ();
	}
	/// <summary>
	/// Flashes the hit image twice, half a second each. The disable and re-enable in the middle
	/// happen in the same frame.
	/// </summary>
	private IEnumerator HitPlayer()
	{
		hit.enabled = true;
		yield return new WaitForSeconds(0.5f);
		hit.enabled = false;
		
		hit.enabled = true;
		yield return new WaitForSeconds(0.5f);
		hit.enabled = false;
	}
	
	/// <summary>
	/// Intro sequence. Controls are off and the hint is shown while the level's animator bool plays
	/// for delay seconds. Then the animator is turned off, the movement and touch hints show for 3
	/// seconds with the controls back on, and the timer is released last.
	/// </summary>
	private IEnumerator waitForAnimation(float delay, string Level)
	{
		isAnimRUn = true;
		GameObject.Find("Hood Controller").SendMessage ("DisableHood");
		Hint.SetActive(true);
		hint.text = "Kill  " + targetZombies + "   Zombies";
		
		
		animator.SetBool(Level,true);
		
        yield return new WaitForSeconds(delay);
		
		animator.SetBool(Level,false);
		animator.enabled = false;
		
		Hint.SetActive(false);
		
		MovementHint.SetActive(true);
		TouchHint.SetActive(true);
		
		GameObject.Find("Hood Controller").SendMessage ("EnableHood");
		yield return new WaitForSeconds(3);
		
		MovementHint.SetActive(false);
		TouchHint.SetActive(false);
		
		isAnimRUn = false;
    }
}
