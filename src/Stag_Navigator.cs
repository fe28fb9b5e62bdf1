/*
 * Drives a stag along a NavMesh. It walks to a random child of the waypoint set, grazes there
 * until GrazingTime has built up, then picks another waypoint. Because the agent's position
 * updates are off, the transform is moved forward by hand and snapped to terrain height. Alarm
 * sends it running to the escape point; arriving there while alarmed and targeted starts a
 * five-second wait, after which MissionFailed is called. Once Health reports it dead, agent
 * rotation and position updates stop.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Stag_Navigator : MonoBehaviour {

	public Transform SetofWPs;
	public float GrazingTime = 10.0f;

	public float WalkSpeed = 3.0f;
	public float RunSpeed = 6.0f;

	private Transform[] WayPoints;
	private Transform EscapePoint;

	private bool alarm;

	private CharacterController charCntrlr;
	private Animator anim;
	private NavMeshAgent nav;
	private float GrazeTimer;

	private int currWPIndex;
	private float currSpeed;

	private Health stagHealth;
	private Target DeerIsTarget;



	private bool CallNow;

	private void Awake() {

		// GetComponentsInChildren includes SetofWPs' own Transform, so the parent itself is a
		// waypoint at index 0.
		WayPoints = SetofWPs.gameObject.GetComponentsInChildren<Transform>();
		EscapePoint = GameObject.FindGameObjectWithTag(Tags.escapePoint).transform;

		DeerIsTarget = GetComponent<Target>();

		charCntrlr = GetComponent<CharacterController>();
		anim = GetComponent<Animator>();
		nav = GetComponent<NavMeshAgent>();
		nav.updatePosition = false;

		GrazeTimer = 0;

		currWPIndex = 0;
		anim.SetFloat("VerticalSpeed", WalkSpeed);
		currSpeed = WalkSpeed;
		nav.SetDestination(WayPoints[currWPIndex].position);

		stagHealth = GetComponent<Health>();

	}

	IEnumerator McallNow()
	{
		yield return new WaitForSeconds(5);
		CallNow = true;
	}

	void Update () {


		if (stagHealth.Alive) {

			if (nav.speed > 0) {
				anim.SetBool("Graze", false);
			}


			if (nav.remainingDistance < nav.stoppingDistance) {

				if (alarm && DeerIsTarget && !nav.pathPending) {


					print("Destination is " + nav.destination);
					print("EscapePoint is " + EscapePoint.position);



					// Arrival only starts the five-second wait; MissionFailed runs on later frames
					// once CallNow has become true.
					if (!CallNow) {
						StartCoroutine("McallNow");
					
					} else {
					
						GameObject.FindGameObjectWithTag(Tags.gameController).GetComponent<GameManager>().MissionFailed();
					}

				}

				if (GrazeTimer >= GrazingTime && !alarm) {
					GrazeTimer = 0;
					anim.SetBool("Graze", false);

					// The int overload of Random.Range excludes its max, so any waypoint, the
					// parent included, may be picked.
					currWPIndex = Random.Range(0, WayPoints.Length);
					nav.SetDestination(WayPoints[currWPIndex].position);

					currSpeed = WalkSpeed;
					anim.SetFloat("VerticalSpeed", WalkSpeed);

					print("GaltHeo");

				} else {
				
					anim.SetBool("Graze", true);
					GrazeTimer += Time.deltaTime;
				
				}
			} else {
			
				Vector3 tempVec = transform.position;
				tempVec.y = Terrain.activeTerrain.SampleHeight(transform.position);
				transform.position = tempVec;
				// The speed is halved. WalkSpeed 3 gives 1.5 units per second, while after Alarm
				// currSpeed is 6 × 4 = 24, giving 12.
				transform.Translate(0, 0, currSpeed/2 * Time.deltaTime);
				
			}

		} else {
		
			nav.updateRotation = false;
			nav.updatePosition = false;
		
		}
		



	}

	public void Alarm() {
	
		anim.SetBool("Graze", false);
		nav.SetDestination(EscapePoint.position);
		anim.SetFloat("VerticalSpeed", RunSpeed);
		alarm = true;
		currSpeed = RunSpeed * 4;
		nav.Resume();

	}


}
