using UnityEngine;

public class HealthBar : MonoBehaviour {
	
	private Vector3 scale;
	public Texture healthbarEdge;
	public float normalhealth;

	public Texture2D healthInternal;
	
	private float originalWidth = 1024;
	private float originalHeight = 768;
	
	// Use this for initialization
	void Start () {
		
	}
	
	void OnGUI(){
		
		
		
		// The bar is hidden while any of these overlay objects exist. The return comes before
		// GUI.matrix is replaced, so there is nothing to restore.
		if(GameObject.Find("PauseMenu") || GameObject.Find("GameOver") || GameObject.Find("LevelComplete")){
			return;
		}
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix

		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale); // substitute matrix - only scale is altered from standard

		GUI.DrawTexture(new Rect(95,100,290,25), healthbarEdge);
		
		
		// Graphics.DrawTexture is only meant for Repaint events, hence this check.
		if(Event.current.type.Equals(EventType.Repaint)){
			
			// Width is normalhealth * 1.9; 100 health gives 190 units inside the 290-wide frame.
			Rect Bar = new Rect(97,102, normalhealth * 1.9f, 18 );
			Graphics.DrawTexture(Bar, healthInternal);
		}

		GUI.matrix = svMat; // restore matrix
	}
}
