/*
 * Registers with the GameManager on start and reports hits. With specificHit set, only the chosen
 * body part counts and any other part fails the mission. Otherwise a hit counts once the Health
 * component reports the animal dead.
 */
using UnityEngine;

public class Target : MonoBehaviour {

	public enum bodyParts{FrontLeftLeg,FrontRightLeg,BackLeftLeg,BackRightLeg,Head,Abdomen};
	public bodyParts BodyPartToHit;
	public bool specificHit;
	public Health deerHealth;

	private GameManager gm;

	void Start () {
		deerHealth = GetComponent<Health>();
		gm = GameObject.FindGameObjectWithTag (Tags.gameController).GetComponent<GameManager> ();
		gm.AddTarget ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void HitOn(bodyParts PartHit)
	{

		if (specificHit) {
			if (BodyPartToHit != PartHit) {
				print ("Mission Failed");
				gm.MissionFailed ();
			} else {
				print ("Target Hit");
				gm.TargetHit ();
				Destroy (this);
			}
		} else {
			print ("heo");
			if(!deerHealth.Alive)
			{
				gm.TargetHit ();
				Destroy(this);
			}
		}
	}
}
