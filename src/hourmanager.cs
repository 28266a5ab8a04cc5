/*
 * Runs a one-hour countdown that unlocks the mini game. The start time is kept in PlayerPrefs as
 * six Spinner- ints, and Start rebuilds it from them. Once an hour has passed or the calendar day
 * has moved on, Start shows the notification, sets CanShoeminigame to YES, deletes the stamp and
 * calls itself again, which saves now as the new start. Otherwise startCounter ticks every second
 * until the deadline. OpenMiniGame consumes the flag, and pausing or quitting overwrites the
 * stored start with the current time.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;

public class hourmanager : MonoBehaviour
{
	public static hourmanager instance;
	public GameObject MYPlayers,minigamepanel;
	int waitCount;
	public GameObject notification;
	public Text Hours, Minutes;
	Vector3 frontColor=Vector3.zero;
	float multiply_number=1f/6f;

    DateTime _today;
	// Use this for initialization
	void Awake()
	{
		instance = this;
	}
	void Start ()
	{
		// A zero year means no stamp is saved, either on the first run or after the key was
		// deleted, so the current time becomes the start.
		if (PlayerPrefs.GetInt("Spinner-Years", 0) == 0)
		{
			PlayerPrefs.SetInt ("Spinner-Years",(System.DateTime.Now.Year));
			PlayerPrefs.SetInt ("Spinner-Months",(System.DateTime.Now.Month));
			PlayerPrefs.SetInt ("Spinner-Days",(System.DateTime.Now.Day));
			PlayerPrefs.SetInt ("Spinner-Hours",(System.DateTime.Now.Hour));
			PlayerPrefs.SetInt ("Spinner-Minutes",(System.DateTime.Now.Minute));
			PlayerPrefs.SetInt ("Spinner-Seconds",(System.DateTime.Now.Second));
		}
		// Opens the mini game panel on the first launch only, because the flag is stored as NO
		// straight away.
		if (PlayerPrefs.GetString ("isgamefirsttimeloaded", "YES") == "YES") 
		{	
			PlayerPrefs.SetString ("isgamefirsttimeloaded", "NO");
			Openminigame ();
			Debug.LogError ("is first time loaded");
		}

		_today = new System.DateTime(PlayerPrefs.GetInt("Spinner-Years",0),
			PlayerPrefs.GetInt("Spinner-Months",0),
			PlayerPrefs.GetInt("Spinner-Days",0),
			PlayerPrefs.GetInt("Spinner-Hours",1),
			PlayerPrefs.GetInt("Spinner-Minutes",0),
			PlayerPrefs.GetInt("Spinner-Seconds",0));
		DateTime currenttime =  System.DateTime.Now;
		DateTime temp = _today;
		double tempdiff = (System.DateTime.Now-_today).TotalHours;
		// The deadline is one hour after the saved start; for example, a start saved at 10:15:00
		// gives a deadline of 11:15:00.
		_today=_today.AddHours(1);
		// Compares calendar dates, not elapsed time: with a start at 23:30 and now at 00:10 the
		// next day, this branch runs after only 40 minutes.
		if (temp.Date.AddDays (1) == currenttime.Date) 
		{
			notification.SetActive (true);
			PlayerPrefs.SetString ("CanShoeminigame", "YES");
			PlayerPrefs.DeleteKey ("Spinner-Years");
			Start ();
		} 
		else if (temp.Date.AddDays (2) == currenttime.Date ||
			(currenttime - temp).Days >= 2) 
		{
			notification.SetActive (true);
			PlayerPrefs.SetString ("CanShoeminigame", "YES");
			PlayerPrefs.DeleteKey ("Spinner-Years");
			Start ();
		}
		else if(tempdiff>=1)
		{
			notification.SetActive (true);
			PlayerPrefs.SetString ("CanShoeminigame", "YES");
			PlayerPrefs.DeleteKey ("Spinner-Years");
			Start ();
		}
		else
		{
			StartCoroutine("startCounter");
		}
	}
	IEnumerator startCounter()
	{

		// Only the minute and second parts are used. Hours shows the minutes left and Minutes
		// shows the seconds, padded to two digits; at 10:50:30 against a deadline of 11:15:00 they
		// read 24 and 30.
		TimeSpan timeSpan = _today - System.DateTime.Now;
		int myminutes = timeSpan.Minutes;
		Hours.text = myminutes.ToString();
		int mysecond =timeSpan.Seconds;
		if (mysecond <= 0 && myminutes<= 0) 
		{
			PlayerPrefs.SetString ("CanShoeminigame", "YES");
			notification.SetActive(true);
			PlayerPrefs.DeleteKey ("Spinner-Years");
			Start ();
		} 
		else if (mysecond < 10) 
		{
			Minutes.text = "0" + mysecond.ToString ();
		} 
		else
		{
			Minutes.text = mysecond.ToString ();
		}
		yield return new WaitForSeconds(1);
		StartCoroutine("startCounter");
	}

	/// <summary>
	/// Opens the panel only while CanShoeminigame is YES, then resets the flag to NO so that one
	/// unlock opens it once.
	/// </summary>
	public void OpenMiniGame()
	{
		if (PlayerPrefs.GetString ("CanShoeminigame", "NO") == "YES") {
			notification.SetActive (false);
			PlayerPrefs.SetString ("CanShoeminigame", "NO");
			Openminigame ();
		}
	}
	public void Openminigame()
	{
		MYPlayers.SetActive (false);
		minigamepanel.SetActive (true);
	}
	/// <summary>
	/// Saves now, down to the second, as the countdown's start.
	/// </summary>
	void OnApplicationQuit()
	{
		PlayerPrefs.SetInt ("Spinner-Years",(System.DateTime.Now.Year));
		PlayerPrefs.SetInt ("Spinner-Months",(System.DateTime.Now.Month));
		PlayerPrefs.SetInt ("Spinner-Days",(System.DateTime.Now.Day));
		PlayerPrefs.SetInt ("Spinner-Hours",(System.DateTime.Now.Hour));
		PlayerPrefs.SetInt ("Spinner-Minutes",(System.DateTime.Now.Minute));
		PlayerPrefs.SetInt ("Spinner-Seconds",(System.DateTime.Now.Second));
		PlayerPrefs.SetString ("firstTimeInSpinnerForThisGamePlay", "false");
	}
	void OnApplicationPause(bool pauseStatus) 
	{
		// Saves only when the app goes into the background, not when it comes back.
		if (pauseStatus) 
		{
			PlayerPrefs.SetInt ("Spinner-Years",(System.DateTime.Now.Year));
			PlayerPrefs.SetInt ("Spinner-Months",(System.DateTime.Now.Month));
			PlayerPrefs.SetInt ("Spinner-Days",(System.DateTime.Now.Day));
			PlayerPrefs.SetInt ("Spinner-Hours",(System.DateTime.Now.Hour));
			PlayerPrefs.SetInt ("Spinner-Minutes",(System.DateTime.Now.Minute));
			PlayerPrefs.SetInt ("Spinner-Seconds",(System.DateTime.Now.Second));
		}
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
