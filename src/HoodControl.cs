/*
 * Shows or hides the in-game control overlay and the joystick image together; Manager calls
 * EnableHood and DisableHood by message.
 */
using UnityEngine;
using UnityEngine.UI;

public class HoodControl : MonoBehaviour {

	public GameObject GamePlay_Hood;
	public Image Joystick;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void EnableHood () {
		
		GamePlay_Hood.SetActive (true);
		Joystick.enabled = true;
	}
	
	public void DisableHood(){
		
		GamePlay_Hood.SetActive (false);
		Joystick.enabled = false;
	}
}
