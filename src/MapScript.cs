/*
 * Draws a minimap. On start it spawns one marker per animal-tagged object under this UI element.
 * Each frame it places the player and animal markers from their world x and z positions, and turns
 * the player marker by the yaw of the FPSmain child.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapScript : MonoBehaviour {

	public GameObject AnimalClone;
	private RectTransform plyr;
	private Transform RWplyr;
	private GameObject[] RWAnimals;
	private RectTransform[] MpAnimals;
	private float RelativeUnit=3.5f;
	float angleOffset=70;
	// Use this for initialization
	void Start () 
	{
		plyr = transform.FindChild ("Player").GetComponent<RectTransform> ();
		RWplyr = GameObject.FindGameObjectWithTag (Tags.player).GetComponent<Transform> ();
		RWAnimals = GameObject.FindGameObjectsWithTag (Tags.animal);
		MpAnimals = new RectTransform[RWAnimals.Length];
		for (int i = 0; i<MpAnimals.Length; i++) 
		{
			MpAnimals [i] = ((GameObject)Instantiate (AnimalClone)).GetComponent<RectTransform> ();
			MpAnimals [i].SetParent (transform);
			MpAnimals [i].anchorMax = new Vector2 (0, 0);
			MpAnimals [i].anchorMin = new Vector2 (0, 0);
			// A bottom-left anchor and pivot make anchoredPosition measure from the map's
			// lower-left corner.
			MpAnimals[i].pivot=new Vector2(0,0);
		}
	}

	// Update is called once per frame
	void Update () 
	{
		plyr.anchoredPosition = CalculatePosition (RWplyr);
		plyr.eulerAngles = new Vector3 (0, 0, -RWplyr.FindChild("FPSmain").rotation.eulerAngles.y+angleOffset);
		for (int i = 0; i<MpAnimals.Length; i++) 
		{
			MpAnimals [i].anchoredPosition = CalculatePosition (RWAnimals [i].transform);
		}
	}

	Vector2 CalculatePosition(Transform t)
	{
		// World x maps to map x and world z to map y, both divided by 3.5; a point at x 7, z 14
		// lands at (2, 4).
		return new Vector2 ((t.position.x / RelativeUnit), (t.position.z / RelativeUnit));

	}
}
