/*
 * Caches Animator hash ids for state and parameter names once at wake, so other scripts can pass
 * integers to Animator calls instead of hashing strings on every call.
 */
using UnityEngine;

public class HashIds : MonoBehaviour {

	public int dyingState;										
	public int locomotionState;									
	public int shoutState;										
	
	public int dead;											
	public int speedFloat;										
	public int sneakingBool;									
	public int shoutingBool;									
	public int playerInSightBool;								
	public int shotFloat;										
	public int aimWeightFloat;									
	public int angularSpeedFloat;								
	public int openBool;										
	

	void Awake()
	{						
		// State ids hash the full "Layer.State" path, which is the form Animator reports as a full
		// path hash; the parameter ids below hash bare names.
		dyingState = Animator.StringToHash("Base Layer.Dying");
		locomotionState = Animator.StringToHash("Base Layer.Locomotion");
		shoutState = Animator.StringToHash("Shouting.Shout");

		dead = Animator.StringToHash("Dead");
		speedFloat = Animator.StringToHash("Speed");
		sneakingBool = Animator.StringToHash("Sneaking");
		shoutingBool = Animator.StringToHash("Shouting");
		playerInSightBool = Animator.StringToHash("PlayerInSight");
		shotFloat = Animator.StringToHash("Shot");
		aimWeightFloat = Animator.StringToHash("AimWeight");
		angularSpeedFloat = Animator.StringToHash("AngularSpeed");
		openBool = Animator.StringToHash("Open");
	}

}
