using UnityEngine;

/// <summary>
/// Shows the view that goes with the player's role: behind the keeper, behind the shooter, and the
/// front camera that faces the goal.
/// </summary>
public class SwitchCamera : MonoBehaviour
{
	public static SwitchCamera share;
	public GameObject KeeperCamera, ShooterCamera, FrontCamera;

	void Awake()
	{
		share = this;
	}

	public void OnToggle_BeGoalKeeper(bool value)
	{
		KeeperCamera.SetActive(value);
		ShooterCamera.SetActive(!value);
	}

	public void onValueChange_FrontCamera(bool value)
	{
		FrontCamera.SetActive(value);
	}
}
