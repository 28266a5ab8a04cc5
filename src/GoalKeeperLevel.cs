using UnityEngine;

/// <summary>
/// Skill of the computer's keeper, 1 (weakest) up; 13 marks the player's own keeper.
/// </summary>
public class GoalKeeperLevel : MonoBehaviour
{
	public static GoalKeeperLevel share;
	public int level = 3;

	void Awake()
	{
		share = this;
	}

	public void setLevel(int level)
	{
		this.level = level;
		Debug.Log("Keeper level " + level);
	}
}
