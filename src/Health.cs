using UnityEngine;

/// <summary>
/// Hit points of an animal; it stays alive until shots take them to zero.
/// </summary>
public class Health : MonoBehaviour {

	public float HitPoints = 100.0f;

	public bool Alive {
		get { return HitPoints > 0; }
	}

	public void TakeDamage (float damage)
	{
		HitPoints -= damage;
	}
}
