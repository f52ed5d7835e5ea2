/*
 * Moves a zombie toward the object named "Player" with its NavMeshAgent and picks walk or attack
 * animations by its own object name. While in range it asks "Game Manager" to run PlayerHealth.
 * ApplyDamage takes hits until hp runs out, then reports the kill, leaves a corpse and destroys
 * itself.
 */
using UnityEngine;
using System.Collections;

public class EnemyAI : MonoBehaviour {
	
	public Transform myTransform;
	private float distance;
	
	/// <summary>
	/// This hit counter is shared by all enemies, and any kill resets it to zero.
	/// </summary>
	public static int bullet;
	
	public bool isBulletHit;
	
	public Transform Player;
	private NavMeshAgent agent;
	
	public GameObject deadBody;
	public AudioSource attack;
	
	public float hp = 100f;

	
	public float eatingPower = 2f;
	private bool isAttack;
	
	// Use this for initialization
	void Start () {
		
		isAttack = false;
		agent = gameObject.GetComponent<NavMeshAgent>();
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// All chase and attack logic is skipped while Manager.isAnimRUn is set.
		if (!Manager.isAnimRUn)
		{
		
			
			distance = Vector3.Distance(gameObject.transform.position ,GameObject.Find("Player").transform.position);
			
			if(agent.enabled){
				agent.SetDestination(GameObject.Find("Player").transform.position);
			}
			
			if(distance <= agent.stoppingDistance)
			{
				myTransform.LookAt(GameObject.Find("Player").transform.position);
				if(gameObject.name=="FemaleZombie"||gameObject.name=="FatZombiePrefab"){
					myTransform.animation.CrossFade("attack1");
					myTransform.animation.wrapMode = WrapMode.Loop;
					
				}
				else if(gameObject.name=="FemaleZombiePrefab" || gameObject.name=="MaleZombiePrefab"){
					myTransform.animation.CrossFade("attack2");
					myTransform.animation.wrapMode = WrapMode.Loop;
					
				}
					
				// isAttack allows one PlayerHealth message per two seconds. WaitASec clears it,
				// and leaving range clears it at once.
				if(!isAttack){
					GameObject.Find("Game Manager").SendMessage("PlayerHealth");
					isAttack = true;
					StartCoroutine(WaitASec(2.0f));
				}
					
			}
			else
			{
				isAttack = false;
				agent.enabled=true;
				
				if(gameObject.name=="FatZombiePrefab"){
					myTransform.animation.CrossFade("walk");
				}
				else if(gameObject.name== "FemaleZombiePrefab")
				{
					myTransform.animation.CrossFade("run");
				}
				else if(gameObject.name=="FemaleZombie"){
					myTransform.animation.CrossFade("shamble");	
				}
				else if(gameObject.name=="MaleZombiePrefab"){
					
					myTransform.animation.CrossFade("shamble");	
				}
			}
		}
	}
	
	public void ApplyDamage(float damage)
	{
		isBulletHit = true;		
		bullet++;	
		
		// Hits after hp reaches zero are ignored, so a zombie that lives until the end of the
		// frame cannot report its death twice.
		if(hp <= 0) return;		
		
		hp -= damage;	
			
			// With hp 100 and damage 40, hp goes to 60, then 20, then -20, so the third hit
			// reports the kill.
			if(hp <= 0)
			{
				GameObject.Find("Game Manager").SendMessage("CalculateDeadZombies", 1);
				bullet = 0;
				Instantiate(deadBody, gameObject.transform.position, gameObject.transform.rotation);	
				Destroy(gameObject);
			}	
		
	}
	
	IEnumerator WaitASec(float waitTime){
        yield return new WaitForSeconds(waitTime);
		isAttack = false;
    }
}
