using UnityEngine;

public class ZombieCount : MonoBehaviour {

	public static bool isMissionComplete;

	// While the level plays, the last zombie's death completes the mission and the player's death fails it.
	void Update () {
		if (Controllergame.hintscreen || Controllergame.gameOver) {
			return;
		}
		if (FindObjectsOfType(typeof(EnemyAI)).Length == 0) {
			isMissionComplete = true;
			Controllergame.gameOver = true;
		}
		else if (GameObject.Find("Game Manager").GetComponent<Manager>().playerHealth <= 0) {
			Controllergame.gameOver = true;
		}
	}
}
