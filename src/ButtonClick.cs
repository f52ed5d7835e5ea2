/*
 * Swaps a GUITexture between its normal texture (index 0) and its highlighted one (index 1). On
 * mobile a touch does this; elsewhere, mouse hover does.
 */
using UnityEngine;

public class ButtonClick : MonoBehaviour {
	public GUITexture btn;

	public Texture2D[] btn_tex;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
		if (Input.touchCount > 0) {
				foreach (Touch touch in Input.touches) {
						if (touch.phase == TouchPhase.Began) {
								if (btn.HitTest (touch.position)) {			
										btn.texture = btn_tex [1];
								}
						}
				// Any touch that ends restores the normal texture, even one lifted outside the
				// button.
				if (touch.phase == TouchPhase.Ended) {
								btn.texture = btn_tex [0];
								if (btn.HitTest (touch.position)) {
						}
				}
		}
		
		}
	
	}
	void OnMouseEnter()
	{
		if(!IsMobile()){
			btn.texture = btn_tex [1];

		}	
			
	}
	
	void OnMouseExit()
	{
		if(!IsMobile()){
		btn.texture = btn_tex [0];
		}
		
	}
	bool IsMobile ()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer
			|| Application.platform == RuntimePlatform.Android;
	}}
