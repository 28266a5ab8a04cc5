using UnityEngine;

/// <summary>
/// While ispaused is set, Update forces timeScale to 0 every frame; resuming restores it to 1.
/// </summary>
public class pausemanager : MonoBehaviour
{
	public static pausemanager instance;
	public static bool ispaused;
	void Awake()
	{
		instance = this;
	}
	// Use this for initialization
	void Start()
	{
		ispaused = false;
	}

	// Update is called once per frame
	void Update()
	{
		if (ispaused) {
			Time.timeScale = 0;
		}
	}

	public void OnResume()
	{
		ispaused = false;
		Time.timeScale = 1;
	}

	public void OnPause()
	{
		ispaused = true;
	}
}
