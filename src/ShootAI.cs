using UnityEngine;

/// <summary>
/// The computer's penalty: a random point inside the goal, or wide of a post when
/// ShootAndGoalKeeper.isWrongShot asks it to miss (the flag is used up).
/// </summary>
public class ShootAI : MonoBehaviour
{
	public static ShootAI shareAI;

	void Awake()
	{
		shareAI = this;
	}

	public void shoot()
	{
		Vector3 target = new Vector3(Random.Range(-3.3f, 3.3f), Random.Range(0.2f, 2.2f), 0f);
		if (ShootAndGoalKeeper.isWrongShot)
		{
			ShootAndGoalKeeper.isWrongShot = false;
			target.x = (target.x < 0f ? -1f : 1f) * Random.Range(4.2f, 5.5f);
		}
		Debug.Log("Computer shoots");
		Shoot.share.kick(target);
	}
}
