using UnityEngine;

public class Gun : MonoBehaviour {

	public float damage = 25f;

	// FPSInputController sends one of these for each shot, to whichever weapon it finds.
	void machineGunFire () {
		Shoot();
	}

	void grenadeLauncherFIre () {
		Shoot();
	}

	// One shot along the player's view; the zombie it hits takes the damage.
	void Shoot () {
		Transform player = GameObject.Find("Player").transform;
		RaycastHit hit;
		if (Physics.Raycast(player.position, player.forward, out hit)) {
			EnemyAI enemy = hit.collider.GetComponent<EnemyAI>();
			if (enemy != null) {
				enemy.ApplyDamage(damage);
			}
		}
	}
}
