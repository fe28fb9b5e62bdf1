using UnityEngine;

/// <summary>
/// The rifle: shoots through the centre of the screen and switches the camera between the normal
/// view and the scope's.
/// </summary>
public class GunHanddle : MonoBehaviour {

	public float Range = 500.0f;
	public float Damage = 100.0f;
	public float NormalView = 60.0f;
	/// <summary>
	/// The scope's field of view for each zoom level.
	/// </summary>
	public float[] ZoomViews = {20.0f, 10.0f, 5.0f};

	private Camera cam;
	private EnemyAlarmer alarmer;
	private bool scoped;
	private float scopeView;

	void Start () {
		cam = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ();
		alarmer = GameObject.FindGameObjectWithTag (Tags.gameController).GetComponent<EnemyAlarmer> ();
		scopeView = ZoomViews [0];
	}

	public void Shoot ()
	{
		RaycastHit hit;
		Ray ray = cam.ScreenPointToRay (new Vector3 (Screen.width / 2.0f, Screen.height / 2.0f, 0));
		if (Physics.Raycast (ray, out hit, Range)) {
			// The collider is a body part: a child of the animal, named after a Target.bodyParts value.
			Health health = hit.collider.transform.parent.GetComponent<Health> ();
			if (health) {
				// Damage comes first, so a non-specific Target sees Alive false on a lethal hit.
				health.TakeDamage (Damage);
				Target target = health.GetComponent<Target> ();
				if (target)
					target.HitOn ((Target.bodyParts)System.Enum.Parse (typeof(Target.bodyParts), hit.collider.gameObject.name));
			}
		}
		// Every shot, hit or miss, is heard by the animals.
		alarmer.AlarmAllEnemies ();
	}

	public void Zoom ()
	{
		scoped = !scoped;
		cam.fieldOfView = scoped ? scopeView : NormalView;
	}

	public void ZoomAdjust (int zoomLevel)
	{
		scopeView = ZoomViews [zoomLevel];
		if (scoped)
			cam.fieldOfView = scopeView;
	}
}
