/*
 * Drives the in-match menu. Start shows each of four mini game buttons only when its
 * MiniGameIsLive flag in PlayerPrefs is YES, and one second later sets the goalkeeper level to 3.
 * Pause and resume work through Time.timeScale, the menu exits reset it before loading MainMenu,
 * and the remaining methods open links.
 */
using UnityEngine;
using System.Collections;

public class levelcontroler : MonoBehaviour
{

	public GameObject PausePanel;
	public GKDebug GkDbg;
	public GameObject MiniGame1, MiniGame2, MiniGame3, MiniGame4;
	void Start()
	{
		if (PlayerPrefs.GetString ("MiniGameIsLive1", "NO") == "YES") {
			
			MiniGame1.SetActive (true);
		}  
		else
		{
			MiniGame1.SetActive (false);
		}
		if (PlayerPrefs.GetString ("MiniGameIsLive2", "NO") == "YES") 
		{
			
			MiniGame2.SetActive (true);
		} 
		else
		{
			MiniGame2.SetActive (false);
		}
		if (PlayerPrefs.GetString ("MiniGameIsLive3", "NO") == "YES") 
		{
			
			MiniGame3.SetActive (true);
		} 
		else
		{
			MiniGame3.SetActive (false);
		}
		if (PlayerPrefs.GetString ("MiniGameIsLive4", "NO") == "YES") 
		{
			
			MiniGame4.SetActive (true);
		} 
		else
		{
			MiniGame4.SetActive (false);
		}
		StartCoroutine (changeGkLevel());
	}
	IEnumerator changeGkLevel()
	{
		yield return new WaitForSeconds (1f);
		// Skipped when no GoalKeeperLevel instance exists once the one-second wait is over.
		if(GoalKeeperLevel.share!=null)
		{
			GoalKeeperLevel.share.setLevel (3);
		}
	}
		// Update is called once per frame
		void Update ()
	{
		
		}
		public void PauseGame ()
		{
			PausePanel.SetActive (true);
			Time.timeScale = 0f;
		}

		public void ResumeGame ()
		{
			Time.timeScale = 1f;
			PausePanel.SetActive (false);
		}


		public void Home ()
		{
			// Time.timeScale is global and outlives scene loads, so it is set back to 1 before
			// leaving a paused match.
			Time.timeScale = 1f;
			Application.LoadLevel ("MainMenu");
			PausePanel.SetActive (false);
		}

		public void LoadStore()
		{
			// Sets a static flag on MainGameControler before the menu scene loads.
			MainGameControler.Camefromgameoverstore = true;
			Time.timeScale = 1f;
			Application.LoadLevel ("MainMenu");

			PausePanel.SetActive (false);
		}

		public void openfburl()
		{
			Application.OpenURL (GameSbrData.MultiplayerFb_URL);
		}

		public void OpenRateurl()
		{
			Application.OpenURL (GameSbrData.packageURL);
		}

		public void OpenMiniGam1()
		{
			// An empty or missing stored link opens nothing; the other three mini game buttons
			// follow the same rule.
			string url = PlayerPrefs.GetString ("MiniGameUrl1", string.Empty);
			if (url != string.Empty) 
			{
				Application.OpenURL (url);
			}
		}


	public void OpenMiniGam2()
	{
		string url = PlayerPrefs.GetString ("MiniGameUrl2", string.Empty);
		if (url != string.Empty)
		{
			Application.OpenURL (url);
		}
	}
	public void OpenMiniGam3()
	{
		string url = PlayerPrefs.GetString ("MiniGameUrl3", string.Empty);
		if (url != string.Empty) 
		{
			Application.OpenURL (url);
		}
	}
	public void OpenMiniGam4()
	{
		string url = PlayerPrefs.GetString ("MiniGameUrl4", string.Empty);
		if (url != string.Empty) 
		{
			Application.OpenURL (url);
		}
	}

}
