using System;
using UnityEngine;

/// <summary>
/// The ball. It waits on the penalty spot, 11 m out from the goal line (z = 0), and a swipe kicks it
/// while the player is the shooter (or in the practice scene, which has no match). The swipe picks
/// the point of the goal plane: every 100 pixels sideways aim 1 m sideways, and every 100 pixels up
/// past the first 50 aim 1 m higher. A swipe of less than 50 pixels up is not a kick.
/// </summary>
public class Shoot : MonoBehaviour
{
	public static Shoot share;
	public static Action EventShoot = delegate { };
	public static readonly Vector3 spot = new Vector3(0f, 0.11f, 11f);
	public const float speed = 25f;
	/// <summary>True from the kick until GoalDetermine has decided the shot.</summary>
	public bool flying;
	bool ready = true;
	bool pressed;
	Vector3 pressedAt;
	Rigidbody body;

	void Awake()
	{
		share = this;
		body = GetComponent<Rigidbody>();
		transform.position = spot;
	}

	bool mayKick
	{
		get
		{
			ShootAndGoalKeeper match = ShootAndGoalKeeper.instance;
			return ready && (match == null || (ShootAndGoalKeeper.isshoter && !match.Stoptimer));
		}
	}

	void Update()
	{
		if (!mayKick)
		{
			pressed = false;
			return;
		}
		if (Input.GetMouseButtonDown(0))
		{
			pressed = true;
			pressedAt = Input.mousePosition;
		}
		if (pressed && Input.GetMouseButtonUp(0))
		{
			pressed = false;
			Vector3 swipe = Input.mousePosition - pressedAt;
			if (swipe.y >= 50f)
				kick(new Vector3(swipe.x / 100f, (swipe.y - 50f) / 100f, 0f));
		}
	}

	/// <summary>Sends the ball at that point of the goal plane.</summary>
	public void kick(Vector3 target)
	{
		ready = false;
		flying = true;
		BallTarget.share.transform.position = target;
		Vector3 path = target - transform.position;
		body.velocity = path / path.magnitude * speed;
		Debug.Log("Kick toward " + target.x.ToString("0.00") + ", " + target.y.ToString("0.00"));
		EventShoot();
	}

	/// <summary>Stops the ball where it is; the shot has been decided.</summary>
	public void stop()
	{
		flying = false;
		body.velocity = Vector3.zero;
	}

	/// <summary>Back on the spot for the next kick.</summary>
	public void putBack()
	{
		stop();
		transform.position = spot;
		ready = true;
	}
}
