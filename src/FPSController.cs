using UnityEngine;

// The player's motor. The calls store their input and Update applies it, so a disabled motor
// does not move.
public class FPSController : MonoBehaviour
{
	// Degrees of turn for each pixel of drag.
	public float sensitivity = 0.1f;
	public float minPitch = -40f, maxPitch = 40f;
	public float jumpSpeed = 5f, gravity = 20f;
	// The scope sways by up to swayAmount degrees; Holdbreath scales it.
	public float swayAmount = 0.5f, swaySpeed = 1.5f;
	float yaw, pitch, verticalSpeed, groundHeight, breath = 1f;
	Vector2 aimInput;
	bool jumpInput;

	void Start()
	{
		groundHeight = transform.position.y;
	}

	public void Aim(Vector2 delta)
	{
		aimInput = delta;
	}

	public void Jump(bool jump)
	{
		jumpInput = jump;
	}

	public void Holdbreath(float amount)
	{
		breath = amount;
	}

	void Update()
	{
		yaw += aimInput.x * sensitivity;
		pitch = Mathf.Clamp(pitch + aimInput.y * sensitivity, minPitch, maxPitch);
		aimInput = Vector2.zero;

		Vector3 position = transform.position;
		if (jumpInput && position.y <= groundHeight)
		{
			verticalSpeed = jumpSpeed;
		}
		verticalSpeed -= gravity * Time.deltaTime;
		position.y += verticalSpeed * Time.deltaTime;
		if (position.y <= groundHeight)
		{
			position.y = groundHeight;
			verticalSpeed = 0f;
		}
		transform.position = position;

		float sway = swayAmount * breath * Mathf.Sin(Time.time * swaySpeed);
		transform.eulerAngles = new Vector3(-pitch + sway, yaw + sway, 0f);
	}
}
