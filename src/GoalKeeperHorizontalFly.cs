using UnityEngine;

/// <summary>
/// The normal keeper, on the goal line. Its hands are a point of the goal plane (1 m high when it
/// stands) that moves toward where the keeper is going; it reaches a ball within 0.9 m sideways and
/// 1.3 m up or down of that point. As the computer's keeper (IsAIControl) it dives at every shot
/// toward the ball, late and off by some distance at low GoalKeeperLevel levels; the match's help
/// flags make it dive the wrong way (isWrongJump) or late (isSlowJump), each used once. As the
/// player's keeper it steps sideways to where the player touches, 100 pixels a metre from the
/// middle of the screen, and dives only while Canjump is set.
/// </summary>
public class GoalKeeperHorizontalFly : MonoBehaviour
{
	public static GoalKeeperHorizontalFly share;
	public static bool Canjump;
	public bool IsAIControl;
	protected const float stand = 1f;
	protected const float sideSpeed = 4f;
	protected const float diveSpeed = 6f;
	protected Vector3 goalPoint = new Vector3(0f, stand, 0f);
	protected float speed = sideSpeed;
	Vector3 hands = new Vector3(0f, stand, 0f);
	float waitUntil;

	void Awake()
	{
		share = this;
	}

	void Start()
	{
		Shoot.EventShoot += onShoot;
	}

	void OnDestroy()
	{
		Shoot.EventShoot -= onShoot;
	}

	/// <summary>Where the keeper's hands are on the goal plane.</summary>
	public Vector3 handsAt
	{
		get { return hands; }
	}

	void onShoot()
	{
		if (!IsAIControl || !gameObject.activeInHierarchy)
			return;
		int level = GoalKeeperLevel.share != null ? GoalKeeperLevel.share.level : 3;
		Vector3 aim = BallTarget.share.transform.position;
		float error = Mathf.Max(0f, 1.8f - 0.2f * level);
		aim.x += Random.Range(-error, error);
		float delay = Mathf.Max(0.05f, 0.35f - 0.03f * level);
		if (ShootAndGoalKeeper.instance != null && ShootAndGoalKeeper.isWrongJump)
		{
			ShootAndGoalKeeper.isWrongJump = false;
			aim.x = aim.x >= 0f ? -2.5f : 2.5f;
		}
		if (ShootAndGoalKeeper.instance != null && ShootAndGoalKeeper.isSlowJump)
		{
			ShootAndGoalKeeper.isSlowJump = false;
			delay += 0.3f;
		}
		dive(aim, delay, diveSpeed);
	}

	protected void dive(Vector3 to, float delay, float withSpeed)
	{
		goalPoint = new Vector3(Mathf.Clamp(to.x, -3.66f, 3.66f), Mathf.Clamp(to.y, 0f, 2.44f), 0f);
		waitUntil = Time.time + delay;
		speed = withSpeed;
	}

	void Update()
	{
		if (!IsAIControl && Input.GetMouseButtonDown(0))
		{
			Vector3 touch = new Vector3((Input.mousePosition.x - Screen.width / 2f) / 100f, Input.mousePosition.y / 100f, 0f);
			if (Canjump)
				dive(touch, 0f, diveSpeed);
			else
				dive(new Vector3(touch.x, stand, 0f), 0f, sideSpeed);
		}
		move();
	}

	protected void move()
	{
		if (Time.time >= waitUntil)
			hands = Vector3.MoveTowards(hands, goalPoint, speed * Time.deltaTime);
		transform.position = new Vector3(hands.x, 0f, 0f);
	}

	public bool Reaches(Vector3 point)
	{
		return Mathf.Abs(point.x - hands.x) <= 0.9f && Mathf.Abs(point.y - hands.y) <= 1.3f;
	}

	/// <summary>Back to the middle of the goal, standing.</summary>
	public void putBack()
	{
		hands = goalPoint = new Vector3(0f, stand, 0f);
		waitUntil = 0f;
		transform.position = Vector3.zero;
	}
}
