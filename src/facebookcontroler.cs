using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows one of two texts depending on the stored free-game flag, checked each time the object is
/// enabled.
/// </summary>
public class facebookcontroler : MonoBehaviour
{
	public GameObject SimpleText, CoinsText;
	// Use this for initialization
	void Start () 
	{
	}
	void OnEnable () 
	{
		// Only the exact string "YES" counts; a missing key reads as "NO". Neither object is ever
		// turned off here.
		if(PlayerPrefs.GetString ("CanShowFreeGame","NO")=="YES")
		{
			CoinsText.SetActive (true);
		}
		else
		{
			SimpleText.SetActive (true);
		}
	}
	// Update is called once per frame
	void Update () 
	{
	}
}
