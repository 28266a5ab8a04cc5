using UnityEngine;
using System;

public class minigamedtaecontroler : MonoBehaviour 
{
	/// <summary>
	/// Last instance to wake wins; no duplicate check.
	/// </summary>
	public static minigamedtaecontroler instance;
	DateTime _today;
	public GameObject minigamepanel,MYPlayers;
	void Awake()
	{
		instance=this;
	}
	// Use this for initialization
	void Start ()
	{
		CheckDailyLoginStatus ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void CheckDailyLoginStatus()
	{

	}
	/// <summary>
	/// Hides the mini-game panel and brings the player list back; the reverse of
	/// hourmanager.Openminigame.
	/// </summary>
	public void Closeminigame()
	{
		MYPlayers.SetActive (true);
		minigamepanel.SetActive (false);
	}
}
