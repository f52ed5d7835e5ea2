using UnityEngine;

public class ZombieCount : MonoBehaviour {

	public static bool isMissionComplete;
}
