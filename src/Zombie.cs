/*
 * Chases the object tagged PlayerTank through a NavMeshAgent, re-aiming at its current position
 * every frame. Walking switches to attacking once the remaining path is 2 units or less, and back
 * to walking when it grows past that. A hit plays a half-second flinch animation, then restores
 * the one it interrupted.
 */
using UnityEngine;
using System.Collections;

public class Zombie : MonoBehaviour {


	public  NavMeshAgent navAgent;
	public  ZombieAnimationHandler animHandler;
	public  bool isReached;
	ZombieAnimationHandler.AnimState prevAnim;

	// Use this for initialization
	void Start () {
		navAgent.destination = GameObject.FindGameObjectWithTag ("PlayerTank").transform.position;
		animHandler.playAnimation (ZombieAnimationHandler.AnimState.Walk);

	}
	
	// Update is called once per frame
	void Update () {

		navAgent.destination = GameObject.FindGameObjectWithTag ("PlayerTank").transform.position;
		// The isReached flag makes the switch to Attack happen once per approach rather than on
		// every frame spent within 2 units.
		if(!isReached && navAgent.remainingDistance <= 2f){
			OnDestinationReached();
			isReached = true;
		}

		if(isReached && navAgent.remainingDistance >2f){
			isReached = false;
			animHandler.playAnimation(ZombieAnimationHandler.AnimState.Walk);
		}

	}

	void OnDestinationReached(){
		Debug.LogError (" Reached ");
		animHandler.playAnimation (ZombieAnimationHandler.AnimState.Attack);
	}

	public  void OnHit(){
		StartCoroutine (HitAnimationWithRecover ());

	}

	IEnumerator HitAnimationWithRecover(){
		// Remembered outside a flinch, so the earlier animation resumes after it.
		if(animHandler.currAnim != ZombieAnimationHandler.AnimState.Hit)
			prevAnim = animHandler.currAnim;
		animHandler.playAnimation (ZombieAnimationHandler.AnimState.Hit);
		yield return new WaitForSeconds (0.5f);
		// Replays the remembered animation even if another state was played during the wait.
		animHandler.playAnimation (prevAnim);
	}
}
