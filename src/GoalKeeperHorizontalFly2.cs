using UnityEngine;

/// <summary>
/// The pro keeper the player controls with the on-screen buttons: side steps of 0.5 m and dives to
/// the eight zones of the goal (corners 2.5 m out, high 2 m, low 0.3 m). Super Shoes
/// (FastShoesActive) make it step and dive half as fast again.
/// </summary>
public class GoalKeeperHorizontalFly2 : GoalKeeperHorizontalFly
{
	public static new GoalKeeperHorizontalFly2 share;
	public static bool FastShoesActive;

	void Awake()
	{
		share = this;
	}

	void Update()
	{
		move();
	}

	float boost
	{
		get { return FastShoesActive ? 1.5f : 1f; }
	}

	public void MoveGKToLeft()
	{
		dive(new Vector3(goalPoint.x - 0.5f * boost, stand, 0f), 0f, sideSpeed * boost);
	}

	public void MoveGKToRight()
	{
		dive(new Vector3(goalPoint.x + 0.5f * boost, stand, 0f), 0f, sideSpeed * boost);
	}

	void jump(float x, float y)
	{
		dive(new Vector3(x, y, 0f), 0f, diveSpeed * boost);
	}

	public void jumpLeft() { jump(-2.5f, stand); }
	public void jumpRight() { jump(2.5f, stand); }
	public void jumpUpward() { jump(0f, 2f); }
	public void jumpBottom() { jump(0f, 0.3f); }
	public void jumpTopLeft() { jump(-2.5f, 2f); }
	public void jumpTopRight() { jump(2.5f, 2f); }
	public void jumpBottomLeft() { jump(-2.5f, 0.3f); }
	public void jumpBottomRight() { jump(2.5f, 0.3f); }
}
