using System;
using UnityEngine;

/// <summary>
/// Decides each shot when the ball reaches the goal line: a goal when it crosses inside the frame
/// (7.32 m wide, 2.44 m high) out of the active keeper's reach, a save when the keeper reaches it,
/// a miss when it is off target. A turn that runs out before the kick (GameEnd) is a miss.
/// </summary>
public class GoalDetermine : MonoBehaviour
{
	public static GoalDetermine share;
	public static Action<bool, Area> EventFinishShoot = delegate { };
	public soundManager sound;

	void Awake()
	{
		share = this;
	}

	void Update()
	{
		if (Shoot.share != null && Shoot.share.flying && Shoot.share.transform.position.z <= 0f)
		{
			Shoot.share.stop();
			Vector3 point = BallTarget.share.transform.position;
			bool inFrame = Mathf.Abs(point.x) <= 3.66f && point.y >= 0f && point.y <= 2.44f;
			GoalKeeperHorizontalFly keeper = activeKeeper;
			if (!inFrame)
				finish(Area.Out);
			else if (keeper != null && keeper.Reaches(point))
				finish(Area.Saved);
			else
				finish(Area.Goal);
		}
	}

	static GoalKeeperHorizontalFly activeKeeper
	{
		get
		{
			if (GoalKeeperHorizontalFly.share != null && GoalKeeperHorizontalFly.share.gameObject.activeInHierarchy)
				return GoalKeeperHorizontalFly.share;
			if (GoalKeeperHorizontalFly2.share != null && GoalKeeperHorizontalFly2.share.gameObject.activeInHierarchy)
				return GoalKeeperHorizontalFly2.share;
			return null;
		}
	}

	/// <summary>The turn's six seconds ran out: a shot still in the air is decided when it lands.</summary>
	public void GameEnd()
	{
		if (!Shoot.share.flying)
			finish(Area.TimeOut);
	}

	void finish(Area area)
	{
		bool isGoal = area == Area.Goal;
		Debug.Log(isGoal ? "Goal!" : area == Area.Saved ? "Saved!" : area == Area.Out ? "Missed!" : "Time up: no shot");
		if (sound != null)
		{
			if (isGoal)
			{
				sound.Playnetgoalsound();
				sound.PlayClapsound();
			}
			else if (area == Area.Saved)
				sound.PlaycatchSound();
			else
				sound.Playboosound();
		}
		if (ShootAndGoalKeeper.instance != null)
			ShootAndGoalKeeper.instance.Stoptimer = true;
		EventFinishShoot(isGoal, area);
	}
}
