using UnityEngine;

public class MapView : MonoBehaviour {

	// The level the map view was last left on; Main_Menu picks the scene for RETRY and NEXT by it.
	public static int cur_level;
}
