/*
 * Feeds player input to the FPSController each frame. Movement comes from the
 * CrossPlatformInputManager axes, and aiming comes from the drag direction in an on-screen touch
 * area. Is_shooitng sends a fire request to whichever weapon object exists.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

[RequireComponent(typeof (FPSController))]
public class FPSInputController : MonoBehaviour
{
	private GunHanddle gunHanddle;
	private FPSController FPSmotor;
	private TouchScreenVal touchMove;
	private TouchScreenVal touchAim;
	private TouchScreenVal touchShoot;
	private TouchScreenVal touchZoom;
	public static bool zoomactive=false;
	public Texture2D shoot;
	public Touch touch;
	private static bool zoomplus;

	void Start()
	{
		

		zoomactive=false;
		
		zoomplus =false;
		// Asks for 60 frames per second.
		Application.targetFrameRate=60;
		
		// create touch objects with screen positions, sizes
		touchAim = new TouchScreenVal(new Rect( Screen.width* 0.15f, 
								  Screen.height*0.2f,
								  Screen.width * 0.8f,
								  Screen.height*0.57f ));
		
		
	}



	void Awake()
	{
		FPSmotor = GetComponent<FPSController>();
		gunHanddle = GetComponent<GunHanddle>();

	}


	// Update is called once per frame
	void Update()
	{
		// Read input
		float horizontal= CrossPlatformInputManager.GetAxis("Horizontal");
		float vertical = CrossPlatformInputManager.GetAxis("Vertical");
		
		FPSmotor.Move(new Vector3(horizontal, 0 ,vertical));
		 FPSmotor.Holdbreath(0);
		
		// touchAim's area starts 15% across and 20% up the screen. On a 1000x500 screen it is x
		// 150, y 100, width 800, height 285.
		Vector2 aim =  touchAim.OnDragDirection(true);
		FPSmotor.Aim(aim);
		
	}
	
	public void Is_shooitng(bool is_shoot)
	{
		if(is_shoot)
		{
			// MP5KA4 is checked first, so if both weapons exist only it fires. If neither exists,
			// nothing happens.
			if(GameObject.Find("MP5KA4")){
			GameObject.Find("MP5KA4").SendMessage("machineGunFire");
				
			}
			else if(GameObject.Find("RPG")){
			GameObject.Find("RPG").SendMessage("grenadeLauncherFIre");
				
			}
		}
	}

}
