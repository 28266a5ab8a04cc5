/*
 * Decides when to offer a share popup and which reward text it carries, keeping all state in
 * PlayerPrefs so it persists across runs. Start counts one game end per scene load, sets the
 * buttons for the current scene, and resets the hint and health counters once fbsharehintdays days
 * have passed since a stored timestamp. checkForFBSHarePopup compares the game count against a
 * doubling threshold and picks the simple, health or hint variant. The show methods record that
 * choice in RewardForFBSHare and leave just one of the three texts visible.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class facebookShareManager : MonoBehaviour
{
	public GameObject FBSHarePopup;
	public GameObject FBSHareHintButton;
	public GameObject FBSHareHealthButton;
	public GameObject heartbtn;
	public GameObject internetPanelButon;
	public GameObject popupForFreeGameDownload;
	public Facebookhandler facebookHandler;
	/// <summary>
	/// Set in Awake, so it refers to the most recently awakened instance.
	/// </summary>
	public static facebookShareManager _instance = null;
	void Awake ()
	{
		_instance = this;
	}
	public Text simpleText;
	public Text hintText;
	public Text healthText;
	static int healthPopupForFreeGame;
	System.DateTime _today;
	void Start ()
	{
		// Every Start counts, so each load of a scene holding this component adds one toward the
		// fbcounter threshold.
		PlayerPrefs.SetInt ("GameEnds_FB", PlayerPrefs.GetInt ("GameEnds_FB", 0) + 1);
		if (SceneManager.GetActiveScene().name != "MultiPlayer") {
			FBSHareHintButton.SetActive (false);
		}
		if (!SceneManager.GetActiveScene().name.StartsWith ("M")) {
			if (PlayerPrefs.GetString ("CanShowFreeGame", "NO") == "YES") {
				heartbtn.SetActive (true);
			} else {
				heartbtn.SetActive (false);
			}
		}
		// A zero year means no timestamp has been saved yet; PlayerPrefs holds only int, float and
		// string values, so the moment is stored as six separate ints.
		if (PlayerPrefs.GetInt ("Years_FB", 0) == 0) {
			PlayerPrefs.SetInt ("FBHintPopupShowed", 0);
			PlayerPrefs.SetInt ("FBHealthPopupShowed", 0);
			PlayerPrefs.SetInt ("Years_FB", System.DateTime.Now.Year);
			PlayerPrefs.SetInt ("Months_FB", System.DateTime.Now.Month);
			PlayerPrefs.SetInt ("Days_FB", System.DateTime.Now.Day);
			PlayerPrefs.SetInt ("Hours_FB", System.DateTime.Now.Hour);
			PlayerPrefs.SetInt ("Minutes_FB", System.DateTime.Now.Minute);
			PlayerPrefs.SetInt ("Seconds_FB", System.DateTime.Now.Second);
		}
		_today = new System.DateTime (PlayerPrefs.GetInt ("Years_FB"), PlayerPrefs.GetInt ("Months_FB"), PlayerPrefs.GetInt ("Days_FB"), PlayerPrefs.GetInt ("Hours_FB"), PlayerPrefs.GetInt ("Minutes_FB"), PlayerPrefs.GetInt ("Seconds_FB"), 0);
		// Adds fbsharehintdays, defaulting to 1, to the stored moment; once that deadline has passed
		// (the total is no longer positive), the counters are cleared and now is stored.
		_today = _today.AddDays (PlayerPrefs.GetInt ("fbsharehintdays", 1));
		var totalTime = (_today - System.DateTime.Now).TotalSeconds;
		if (totalTime <= 0) {
			PlayerPrefs.SetInt ("FBHintPopupShowed", 0);
			PlayerPrefs.SetInt ("FBHealthPopupShowed", 0);
			// Build index 0 and the MultiPlayer scene do not get the buttons re-shown, though the
			// counters and timestamp still reset there.
			if (Application.loadedLevel != 0 && SceneManager.GetActiveScene().name != "MultiPlayer") {
				FBSHareHintButton.SetActive (true);
				FBSHareHealthButton.SetActive (true);
			}
			PlayerPrefs.SetInt ("Years_FB", System.DateTime.Now.Year);
			PlayerPrefs.SetInt ("Months_FB", System.DateTime.Now.Month);
			PlayerPrefs.SetInt ("Days_FB", System.DateTime.Now.Day);
			PlayerPrefs.SetInt ("Hours_FB", System.DateTime.Now.Hour);
			PlayerPrefs.SetInt ("Minutes_FB", System.DateTime.Now.Minute);
			PlayerPrefs.SetInt ("Seconds_FB", System.DateTime.Now.Second);
		}
	}
	public void checkForFBSHarePopup ()
	{
		internetPanelButon.SetActive (false);

		// Takes effect once the game count reaches fbcounter (default 3); the count is then
		// cleared and the limit doubles, 3 then 6 then 12.
		if (PlayerPrefs.GetInt("GameEnds_FB",0) >= PlayerPrefs.GetInt("fbcounter",3)) {
			PlayerPrefs.SetInt ("GameEnds_FB", 0);
			PlayerPrefs.SetInt ("fbcounter", PlayerPrefs.GetInt ("fbcounter", 3) * 2);
			if (PlayerPrefs.GetString ("fbnormalmsg", "YES") == "YES") {
				showPopupForsimpleShare ();
			} else if (PlayerPrefs.GetInt ("didUserWin") != 1) {
				// Health requires the hint already shown, a non-strategy mission and fewer than 2
				// health showings; with FBHealthPopupShowed at 2, neither branch fires.
				if (PlayerPrefs.GetInt ("FBHintPopupShowed") == 1 && PlayerPrefs.GetString ("isStrategyMission", "false") == "false" && PlayerPrefs.GetInt ("FBHealthPopupShowed") < 2) {
					showPopupForHealth ();
				} else if (PlayerPrefs.GetString ("isStrategyMission", "false") == "true" && PlayerPrefs.GetInt ("FBHintPopupShowed") == 0) {
					showPopupForHint ();
				}
			}
		}
	}

	public void showPopupForHint ()
	{
		// RewardForFBSHare values 0, 1 and 2 mark the simple, hint and health variants.
		PlayerPrefs.SetInt ("RewardForFBSHare", 1);
		simpleText.gameObject.SetActive (false);
		hintText.gameObject.SetActive (true);
		healthText.gameObject.SetActive (false);
		FBSHarePopup.SetActive (true);
	}

	public void showPopupForHealth ()
	{
		PlayerPrefs.SetInt ("RewardForFBSHare", 2);
		simpleText.gameObject.SetActive (false);
		hintText.gameObject.SetActive (false);
		healthText.gameObject.SetActive (true);
		FBSHarePopup.SetActive (true);
	}
	public void showPopupForsimpleShare ()
	{
		PlayerPrefs.SetInt ("RewardForFBSHare", 0);
		simpleText.gameObject.SetActive (true);
		hintText.gameObject.SetActive (false);
		healthText.gameObject.SetActive (false);
		FBSHarePopup.SetActive (true);
	}

	public void hideHealthButton ()
	{
		FBSHareHealthButton.SetActive (false);
	}

	public void showHealthPopupForFreeGame (GameObject button)
	{
		// Counts calls; on the fourth the count goes back to 0 and the passed button is hidden, so
		// it disappears after calls 1, 2, 3 and 4.
		PlayerPrefs.SetInt ("FBHealthPopupShowed", PlayerPrefs.GetInt ("FBHealthPopupShowed", 0) + 1);
		if (PlayerPrefs.GetInt ("FBHealthPopupShowed", 0) == 4) {
			PlayerPrefs.SetInt ("FBHealthPopupShowed", 0);
			button.SetActive (false);
		}
	}


	public void GotoFBLink ()
	{
	}
	public void showPopupForFreeGameDownload ()
	{
		if (PlayerPrefs.GetString ("CanShowFreeGame", "NO") == "YES") {
			popupForFreeGameDownload.SetActive (true);
		}
	}
}
