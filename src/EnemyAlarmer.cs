/*
 * Collects animal-tagged objects at wake and, on the first AlarmAllEnemies call, waits half a
 * second before calling Alarm on each one's Stag_Navigator.
 */
using UnityEngine;
using System.Collections;

public class EnemyAlarmer : MonoBehaviour 
{
	private GameObject[] Enemies;
	private bool Alarmed;

	void Awake()
	{
		Enemies = GameObject.FindGameObjectsWithTag(Tags.animal);
	}
	
	public void AlarmAllEnemies()
	{
		// Later calls are ignored once the flag is set.
		if(!Alarmed)
		{
			Alarmed=true;
			StartCoroutine("WaitNAlert");
		}
	}

	IEnumerator WaitNAlert()
	{
		yield return new WaitForSeconds (0.5f);
		foreach (GameObject e in Enemies) 
		{
			e.GetComponent<Stag_Navigator>().Alarm();
		}
	}
}
