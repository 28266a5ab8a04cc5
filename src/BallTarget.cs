using UnityEngine;

/// <summary>
/// Marks the point where the current shot crosses the goal line; Shoot moves it on every kick.
/// </summary>
public class BallTarget : MonoBehaviour
{
	public static BallTarget share;

	void Awake()
	{
		share = this;
	}
}
