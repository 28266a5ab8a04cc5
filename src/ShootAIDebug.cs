using UnityEngine;

/// <summary>
/// Switches the normal keeper between the computer's control and the player's.
/// </summary>
public class ShootAIDebug : MonoBehaviour
{
	public static ShootAIDebug instance;

	void Awake()
	{
		instance = this;
	}

	public void onChange_TestForceGKAI(bool value)
	{
		GoalKeeperHorizontalFly.share.IsAIControl = value;
	}
}
