using UnityEngine;

/// <summary>
/// Turns the view of the "FPSmain" child by the aim input, and sways it while breath is not held.
/// </summary>
public class FPSController : MonoBehaviour {

	/// <summary>
	/// Degrees turned for each unit of aim input.
	/// </summary>
	public float Sensitivity = 1.0f;
	/// <summary>
	/// Degrees the view sways with no breath held; holding it fully stops the sway.
	/// </summary>
	public float Sway = 0.1f;

	private Transform view;
	private float yaw;
	private float pitch;
	private float breath;

	void Awake () {
		view = transform.FindChild ("FPSmain");
	}

	void Update () {
		float sway = Sway * (1 - breath);
		view.eulerAngles = new Vector3 (pitch + sway * (float)System.Math.Sin (Time.time), yaw + sway * (float)System.Math.Cos (Time.time), 0);
	}

	public void Aim (Vector2 delta)
	{
		// Menus raise GameManager.Pause, so touches on them do not turn the view.
		if (GameManager.Pause)
			return;
		yaw += delta.x * Sensitivity;
		// Positive pitch looks down, so aiming up lowers it.
		pitch -= delta.y * Sensitivity;
	}

	/// <summary>
	/// How far breath is held: 0 none, 1 full.
	/// </summary>
	public void Holdbreath (float amount)
	{
		breath = amount;
	}
}
