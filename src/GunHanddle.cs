/*
 * Runs the player's weapon. Start takes the object's Camera and equips the gun saved under GUN, or
 * gun 0 if none is saved. SwitchGun shows that model alone and sets damage and fire interval from
 * the arrays at the same index, which Shoot uses on the Status it hits.
 */
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	// The store's guns: 0 M57A, 1 Airsoft, 2 Dragnov.
	public GameObject[] guns;
	public float[] damages = { 50f, 40f, 100f };
	public float[] fireIntervals = { 0.5f, 0.3f, 0.8f };
	public float range = 200f;
	public float normalFieldOfView = 60f, zoomFieldOfView = 20f;
	float damage, fireInterval, nextShotTime;
	Camera sight;

	void Start()
	{
		sight = GetComponent<Camera>();
		SwitchGun(PlayerPrefs.GetInt("GUN", 0));
	}

	// Fires along the view, at most once per fire interval of game time.
	public void Shoot()
	{
		if (Time.time < nextShotTime)
			return;
		// With Dragnov's 0.8 s, a shot at 1.0 blocks the next one until 1.8.
		nextShotTime = Time.time + fireInterval;
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit, range))
		{
			Status target = hit.collider.GetComponent<Status>();
			if (target != null)
			{
				target.ApplyDamage(damage, hit.point);
			}
		}
	}

	public void Zoom()
	{
		sight.fieldOfView = sight.fieldOfView == zoomFieldOfView ? normalFieldOfView : zoomFieldOfView;
	}

	public void SwitchGun(int index)
	{
		for (int i = 0; i < guns.Length; i++)
		{
			guns[i].SetActive(i == index);
		}
		damage = damages[index];
		fireInterval = fireIntervals[index];
	}
}
