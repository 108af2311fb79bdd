using UnityEngine;

public class Status : MonoBehaviour
{
	public static int targetsKilled;
	public float health = 100f;
	public int score = 10;
	// Once the level's first shot sets attack, a living target takes attackDamage health from the
	// player every attackInterval seconds of game time.
	public float attackDamage = 5f;
	public float attackInterval = 1f;
	float attackTime;

	// A hit in the top quarter of the collider is a headshot and kills at once.
	public void ApplyDamage(float damage, Vector3 point)
	{
		SphereCollider body = GetComponent<SphereCollider>();
		if (point.y > transform.position.y + body.center.y + body.radius * 0.5f)
		{
			GameManager.headShots++;
			health = 0f;
		}
		else
		{
			health -= damage;
		}
		if (health <= 0f)
		{
			gameObject.SetActive(false);
			targetsKilled++;
			GameManager.MyTotalScore += score;
		}
	}

	void Update()
	{
		if (!FPSInputController.attack)
			return;
		attackTime += Time.deltaTime;
		if (attackTime >= attackInterval)
		{
			attackTime -= attackInterval;
			GameManager.Health -= attackDamage;
		}
	}
}
