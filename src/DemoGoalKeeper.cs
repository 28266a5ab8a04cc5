using System.Collections;
using UnityEngine;

/// <summary>
/// Joins the penalty kit to the match: each decided shot goes to ShootAndGoalKeeper.CheckGoal (the
/// player's goals also add to the saved "PlayerGoal"), then after a short pause startnewturn puts
/// the ball and keepers back and ShootAndGoalKeeper.SwitchPlayer swaps the roles. Once both sides
/// have taken the same number of shots, five or more, the match itself decides what follows (the
/// result, or sudden death). Without a match (practice) it only puts things back for the next shot.
/// </summary>
public class DemoGoalKeeper : MonoBehaviour
{
	public static DemoGoalKeeper instance;
	public static bool firsttimeloaded;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		GoalDetermine.EventFinishShoot += onFinishShoot;
		if (firsttimeloaded)
		{
			firsttimeloaded = false;
			putBack();
		}
	}

	void OnDestroy()
	{
		GoalDetermine.EventFinishShoot -= onFinishShoot;
	}

	void onFinishShoot(bool isGoal, Area area)
	{
		ShootAndGoalKeeper match = ShootAndGoalKeeper.instance;
		if (match != null)
		{
			if (ShootAndGoalKeeper.isshoter && isGoal)
				PlayerPrefs.SetInt("PlayerGoal", PlayerPrefs.GetInt("PlayerGoal", 0) + 1);
			match.CheckGoal(isGoal);
			if (ShootAndGoalKeeper.PlayerShootno >= 5 && ShootAndGoalKeeper.PlayerShootno == ShootAndGoalKeeper.ComputerShootno)
				return;
		}
		StartCoroutine(nextTurn());
	}

	/// <summary>The pause outlasts ShootAndGoalKeeper.ShootBall's 1 to 2.5 s timer, which starts at every
	/// "Ready": a shooter's turn ends before its timer can fire in the keeper's turn that follows.</summary>
	IEnumerator nextTurn()
	{
		yield return new WaitForSeconds(2.5f);
		startnewturn();
	}

	public void startnewturn()
	{
		putBack();
		if (ShootAndGoalKeeper.instance != null)
			ShootAndGoalKeeper.instance.SwitchPlayer();
	}

	void putBack()
	{
		Shoot.share.putBack();
		if (GoalKeeperHorizontalFly.share != null)
			GoalKeeperHorizontalFly.share.putBack();
		if (GoalKeeperHorizontalFly2.share != null)
			GoalKeeperHorizontalFly2.share.putBack();
		if (GoalKeeper2.share != null)
			GoalKeeper2.share.reset();
	}
}
