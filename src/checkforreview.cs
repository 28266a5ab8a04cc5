using UnityEngine;

/// <summary>
/// Same free-game flag as facebookcontroler, but here exactly one of the two objects is shown; a
/// missing key selects gameobject2.
/// </summary>
public class checkforreview : MonoBehaviour 
{
	public GameObject gameobject1, gameobject2;
	// Use this for initialization
	void Start () 
	{
	
	}
	void OnEnable()
	{
		if(PlayerPrefs.GetString("CanShowFreeGame")=="YES")
		{
			gameobject1.SetActive (true);
			gameobject2.SetActive (false);
		}
		else
		{
			gameobject1.SetActive (false);
			gameobject2.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
