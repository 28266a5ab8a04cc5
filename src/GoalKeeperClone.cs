using UnityEngine;

/// <summary>
/// The pro keeper's pose model: its Animator gets the same save parameters as GoalKeeper2's, and it
/// keeps how far each hand (half a metre either side of the pro keeper's hands point) is from the
/// ball target.
/// </summary>
public class GoalKeeperClone : MonoBehaviour
{
	public static GoalKeeperClone share;
	public float nearDistanceLeft, nearDistanceRight;

	void Awake()
	{
		share = this;
		GetComponent<Animator>();
	}

	void Update()
	{
		if (GoalKeeperHorizontalFly2.share == null || BallTarget.share == null)
			return;
		Vector3 hands = GoalKeeperHorizontalFly2.share.handsAt;
		Vector3 target = BallTarget.share.transform.position;
		nearDistanceLeft = Vector3.Distance(hands - new Vector3(0.5f, 0f, 0f), target);
		nearDistanceRight = Vector3.Distance(hands + new Vector3(0.5f, 0f, 0f), target);
	}
}
