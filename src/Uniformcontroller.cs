/*
 * Runs the in-match extras around a shootout between the player and the computer: it puts kit
 * textures on a shared material, enables or disables chat phrase buttons by saved purchase flags,
 * shows the player's chosen phrase, makes the computer answer or speak unprompted, and handles the
 * quit panel. Awake publishes the instance in a static field. Start picks the opponent's kit,
 * resets the static chat flags, applies purchase state and starts one delayed unprompted message.
 * ShowText starts ComputerRep, and ComputerRep and computerchat both write into the same popup's
 * first child Text and hide it through HideComputerChatpopup. OnQuit sets static flags on
 * tournamentmanager and RoomController before loading the room scene, so those flags carry the
 * match result across the scene change.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Every popup's message is read and written through the Text component on its first child, so
/// ChatPopup and ComputerChatpopup each need a Text on child 0 or the chat methods throw when they
/// run.
/// </summary>
public class uniformcontroller : MonoBehaviour {
	/// <summary>
	/// One material takes both kits: ChangeOpponentUniforms and ChangePlayerUniforms overwrite its
	/// mainTexture, so whichever runs last decides what every renderer sharing the material shows.
	/// </summary>
	public Material Uniformmat;
	public GameObject ChatPopup;
	/// <summary>
	/// Both are hidden whenever a phrase is sent, so the phrase list closes as the player's bubble
	/// appears.
	/// </summary>
	public GameObject TextScroll,Closetextscroll;
	public GameObject ComputerChatpopup;
	public GameObject QuitGamePanel;
	/// <summary>
	/// Five button groups, one per purchasable phrase pack. CheckTextPurchased sets each group's
	/// interactable state from its own PlayerPrefs key, and an empty group is skipped without
	/// error.
	/// </summary>
	public Button[] Texts1;
	public Button[] Texts2;
	public Button[] Texts3;
	public Button[] Texts4;
	public Button[] Texts5;

	/// <summary>
	/// Static so they outlive the scene. Start resets both to false each match, and computerchat
	/// sets computerhasmadechat to true when it shows an unprompted message.
	/// </summary>
	public static bool computerhasmadechat,computerWinloschat;

	/// <summary>
	/// Indexed both by the random opponent number and by the saved "UniformSelected" value, so both
	/// must stay below its length.
	/// </summary>
	public Texture[] uniforms;
	public Sprite[] Flags;
	/// <summary>
	/// Static, so other code can read which kit the opponent got. It is picked once per Start and
	/// reused by every ChangeOpponentUniforms call in that match.
	/// </summary>
	public static int OpponentUniformno;
	/// <summary>
	/// Set in Awake. If more than one instance wakes, the last one to wake is the one left here.
	/// </summary>
	public static uniformcontroller unif = null;
	/// <summary>
	/// Publishing the instance in Awake rather than Start lets other scripts' Start methods already
	/// find it.
	/// </summary>
	private void Awake(){
		unif = this;
	}
	void Start () {
		// The integer Random.Range leaves out its upper bound: with 4 textures the result is 0 to
		// 3, a valid index. With an empty array it returns 0, and ChangeOpponentUniforms would
		// then index past the end.
		OpponentUniformno = Random.Range(0,uniforms.Length);
		computerhasmadechat = false;
		computerWinloschat = false;
		// Runs once per Start, so a purchase saved during the match shows up on these buttons only
		// when the scene starts again.
		CheckTextPurchased ();
		// Started once per Start and never looped, so at most one unprompted computer message
		// comes per match.
		StartCoroutine (computerchat ());


	}
	/// <summary>
	/// Each pack is enabled only when its key holds exactly "YES". A missing key reads as "NO", and
	/// any other value disables the group too.
	/// </summary>
	void CheckTextPurchased(){
		// Example: a saved "yes" in lower case does not equal "YES", so this pack's buttons stay
		// disabled.
		if (PlayerPrefs.GetString ("FirstTextPackPurchased", "NO") == "YES") {
			for (int i = 0; i <= Texts1.Length - 1; i++) {
				Texts1 [i].interactable = true;
			}

		} else {
			for (int i = 0; i <= Texts1.Length - 1; i++) {
				Texts1 [i].interactable = false;
			}
		}
		if (PlayerPrefs.GetString ("SecondTextPackPurchased", "NO") == "YES") {
			for (int i = 0; i <= Texts2.Length - 1; i++) {
				Texts2 [i].interactable = true;
			}

		} else {
			for (int i = 0; i <= Texts2.Length - 1; i++) {
				Texts2 [i].interactable = false;
			}
		}
		if (PlayerPrefs.GetString ("ThirdTextPackPurchased", "NO") == "YES") {
			for (int i = 0; i <= Texts3.Length - 1; i++) {
				Texts3 [i].interactable = true;
			}

		} else {
			for (int i = 0; i <= Texts3.Length - 1; i++) {
				Texts3 [i].interactable = false;
			}
		}
		if (PlayerPrefs.GetString ("FourthTextPackPurchased", "NO") == "YES") {
			for (int i = 0; i <= Texts4.Length - 1; i++) {
				Texts4 [i].interactable = true;
			}

		} else {
			for (int i = 0; i <= Texts4.Length - 1; i++) {
				Texts4 [i].interactable = false;
			}
		}
		// The key is read exactly as spelled here, so it has to match character for character
		// whatever string stores this purchase.
		if (PlayerPrefs.GetString ("FitfthTextPackPurchased", "NO") == "YES") {
			for (int i = 0; i <= Texts5.Length - 1; i++) {
				Texts5 [i].interactable = true;
			}

		} else {
			for (int i = 0; i <= Texts5.Length - 1; i++) {
				Texts5 [i].interactable = false;
			}
		}
	}
	/// <summary>
	/// Puts the kit picked in Start on the shared material. Calling it before Start runs uses the
	/// static value left from the last match, or 0 on the first one.
	/// </summary>
	public void ChangeOpponentUniforms(){
		Uniformmat.mainTexture = uniforms[OpponentUniformno];
	}
	/// <summary>
	/// Reads the player's saved kit each call, falling back to index 0 when nothing is saved. A
	/// saved value at or above uniforms.Length makes the indexing throw.
	/// </summary>
	public void ChangePlayerUniforms(){
		int uni = PlayerPrefs.GetInt ("UniformSelected", 0);
		Uniformmat.mainTexture = uniforms[uni];
	}
	/// <summary>
	/// Shows the phrase as the player's bubble and passes the same string to ComputerRep, where it
	/// must equal a case label exactly to get an answer.
	/// </summary>
	public void ShowText(string Txts){
		ChatPopup.transform.GetChild (0).GetComponent<Text> ().text = Txts;
		ChatPopup.SetActive (true);
		// The phrase list and its close control are hidden together, so none is left visible once
		// a phrase has gone out.
		TextScroll.SetActive (false);
		Closetextscroll.SetActive (false);
		// The reply coroutine waits 3 seconds while the bubble hides after 1, so the player's text
		// is gone before any answer appears.
		StartCoroutine (ComputerRep (Txts));
		// Each call starts its own hide timer. Sending two phrases within a second means the first
		// timer hides the second bubble early.
		StartCoroutine (HideChatpopup ());
	}

	/// <summary>
	/// Hides the player's bubble after one second of scaled time. If timeScale is 0, WaitForSeconds
	/// does not finish until time runs again.
	/// </summary>
	IEnumerator HideChatpopup(){
		yield return new WaitForSeconds (1f);
		ChatPopup.SetActive (false);
	}
	/// <summary>
	/// Waits, then checks the score counts once and may show one computer message, weighted by how
	/// far the shootout has gone. Whatever happens, it ends by starting the one-second hide of the
	/// computer popup.
	/// </summary>
	IEnumerator computerchat(){
		// The float Random.Range can return either end, so the wait lasts anywhere from 55 to 65
		// seconds.
		yield return new WaitForSeconds (Random.Range(55f,65f));
		// The first branch needs both sides to have at least 3 shots. Otherwise the second branch
		// needs at least 2 player shots and 1 computer shot. With fewer, no message is shown.
		if (ShootAndGoalKeeper.PlayerShootno >= 3f && ShootAndGoalKeeper.ComputerShootno >= 3f) {
			// The roll gives 0 to 9 and the test below passes on 0 or 1, a 2 in 10 chance of
			// speaking.
			int repratio = Random.Range (0, 10);
			Debug.LogError ("repratio = " + repratio + "\tcomputerhasmadechat = " + computerhasmadechat);
			// The static flag keeps this to one message even if the method runs again within the
			// same match.
			if (repratio <= 1 && !computerhasmadechat) {
				computerhasmadechat = true;
				// Which list of replies is used depends on the score: the first list when the
				// computer has more goals, the second on a tie or when the player leads.
				if (ShootAndGoalKeeper.ComputerGoal > ShootAndGoalKeeper.PlayerGoal) {
					ComputerChatpopup.SetActive (true);
					// The roll gives 0 to 7. 0 to 6 map to their branches, and 7 reaches the final
					// else, which shows RepText[50], so RepText must have at least 51 entries.
					int myno = Random.Range (0, 8);
					if (myno == 0) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [1];
					} else if (myno == 1) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [5];
					} else if (myno == 2) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [10];
					} else if (myno == 3) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [16];
					} else if (myno == 4) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
					} else if (myno == 5) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [19];
					} else if (myno == 6) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [20];
					} 
					else if (myno == 8) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [25];
					} else if (myno == 9) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [26];
					} else if (myno == 10) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [27];
					} else if (myno == 11) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [28];
					} else if (myno == 12) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [29];
					} else if (myno == 13) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [44];
					} else if (myno == 14) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [46];
					} else {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [50];
					}
				} else {
					ComputerChatpopup.SetActive (true);
					// The roll gives 0 to 2, which picks RepText[1], [2] or [5] in the first three
					// branches.
					int myno = Random.Range (0, 3);
					if (myno == 0) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [1];
					} else if (myno == 1) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [2];
					} else if (myno == 2) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [5];
					}else if (myno == 3) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [6];
					} else if (myno == 4) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [7];
					} else if (myno == 5) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [8];
					} else if (myno == 6) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText[9];
					} else if (myno == 7) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText[10];
					} 
					else if (myno == 8) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText[13];
					} else if (myno == 9) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText[15];
					} else if (myno == 10) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText[16];
					} else if (myno == 11) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText[23];
					} 
					else if (myno == 12) {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [42];
					} else {
						ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [49];
					}
				}
			}
		} else if (ShootAndGoalKeeper.PlayerShootno >= 2f && ShootAndGoalKeeper.ComputerShootno >= 1f) {
			// The roll gives 0 to 6 and the check below passes on 0 or 1, a 2 in 7 chance of
			// speaking.
			int repno = Random.Range (0, 7);
			Debug.LogError ("rep no = " + repno + "\tcomputerhasmadechat = " + computerhasmadechat);
			if (repno <= 1 && !computerhasmadechat) {
				// The roll gives 0 to 9, so for example 4 shows RepText[11] and 9 shows
				// RepText[28].
				int myno = Random.Range (0, 10);
				computerhasmadechat = true;
				if (myno == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [0];
				} else if (myno == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [6];
				} else if (myno == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [8];
				} else if (myno == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [9];
				} else if (myno == 4) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [11];
				} else if (myno == 5) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [14];
				} else if (myno == 6) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [15];
				} else if (myno == 7) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [16];
				} else if (myno == 8) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [27];
				} else if (myno == 9) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [28];
				} else if (myno == 10) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [37];
				} else if (myno == 11) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [38];
				} else if (myno == 12) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [40];
				} else  {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [45];
				} 
				// In this branch the text is set before the popup is shown, so no stale text
				// appears first.
				ComputerChatpopup.SetActive (true);
			}
		}
		// Started even when nothing was shown. It can therefore also hide, after one second, a
		// reply ComputerRep put up in that same second.
		StartCoroutine (HideComputerChatpopup ());
	}
/// <summary>
/// Hides the computer popup after one second. Both computerchat and ComputerRep use it, so each
/// timer hides whatever is showing when it ends.
/// </summary>
IEnumerator HideComputerChatpopup(){
	yield return new WaitForSeconds (1f);
		ComputerChatpopup.SetActive (false);
}
	/// <summary>
	/// Reply to a player phrase, matched by exact string. The switch labels must equal the button
	/// texts character for character, or the phrase gets no reply. Unknown phrases and cases with
	/// an empty body leave the cleared text empty, and no popup is shown for them.
	/// </summary>
	IEnumerator ComputerRep(string txt){
		// The 3-second wait means the answer comes after the player's one-second bubble is already
		// gone.
		yield return new WaitForSeconds (3f);
		// The roll gives 0 to 4, and only 1 or 2 produce a reply, a 2 in 5 chance. When it fails,
		// the popup is not touched at all.
		int choice = Random.Range (0,5);
		if (choice == 1 || choice == 2) {
			// Clearing first means the non-empty check after the switch sees only what this reply
			// set, not an earlier message.
			ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = string.Empty;
			switch (txt) {
			case "Good luck":
				ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [1];
				break;
			case "Thanks":
				break;
			case "Well played":
				ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [1];
				break;
			case "Oops":
				ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [0];
				break;
			case "Unlucky":
				// The roll gives 0 to 4, so 1 to 4 pick RepText[5], a 4 in 5 chance, and only 0
				// picks RepText[15].
				if (Random.Range (0, 5) >= 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [5];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [15];
				}
				break;
			case "HeHe":
				break;
			case "You're good!":
				// Rolls of 1 and 2 get their own texts, while 0, 3 and 4 all fall to RepText[16],
				// so that text comes up 3 times in 5.
				int no = Random.Range (0, 5);
				if (no == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [1];
				} else if (no == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [2];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [16];
				}
				break;
			case "Good game":
				// 0 maps to RepText[8], 1 to [1] and 2 to [6], while 3 and 4 share the final else,
				// RepText[16].
				int no2 = Random.Range (0, 5);
				if (no2 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [1];
				} else if (no2 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [6];
				} else if (no2 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [8];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [16];
				}
				break;
			case "Sorry gotta run":
				// The roll gives 0 to 5. 0 to 4 each have a branch, and 5 takes the else,
				// RepText[26].
				int no3 = Random.Range (0, 6);
				if (no3 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [0];
				} else if (no3 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [2];
				} else if (no3 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [4];
				} else if (no3 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else if (no3 == 4) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [25];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [26];
				}
				break;
			case "One more game?":
				// The roll gives 0 to 9. 4 has no branch of its own, so 4 and 9 both show
				// RepText[49].
				int no4 = Random.Range (0, 10);
				if (no4 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [0];
				} else if (no4 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [8];
				} else if (no4 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [19];
				} else if (no4 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else if (no4 == 5) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [26];
				} else if (no4 == 6) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [28];
				} else if (no4 == 7) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [31];
				} else if (no4 == 8) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [49];
				}
				break;
			case "No chat!":
				break;
			case "Hello":
				// Three equally likely texts: 0 shows RepText[10], 1 shows [17], 2 shows [41].
				int no6 = Random.Range (0, 3);
				if (no6 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [10];
				} else if (no6 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				}
				break;
			case "i can't play right now":
				// The roll gives 0 to 6, and 4 has no branch of its own, so it goes to the else
				// with RepText[41].
				int no7 = Random.Range (0, 7);
				if (no7 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [0];
				} else if (no7 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [18];
				} else if(no7 == 2){
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [25];
				} else if (no7 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else if (no7 == 5) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [26];
				} else if (no7 == 6) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [37];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				}
				break;
			case "Best of 5?":
				// The roll gives 0 to 7, and 4 has no branch of its own, so it shares RepText[49]
				// with the else.
				int no8 = Random.Range (0, 8);
				if (no8 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [12];
				} else if (no8 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else if (no8 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [18];
				} else if (no8 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else if (no8 == 5) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else if (no8 == 6) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [30];
				} else if (no8 == 7) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [31];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [49];
				}
				break;
			case "You play like pro":
				int no9 = Random.Range (0, 3);
				if (no9 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [1];
				} else if (no9 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [7];
				} else if (no9 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [0];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [16];
				}
				break;
			case "Best of 3?":
				// Same weighting as "Best of 5?": 0 to 7 rolled, with 4 falling to the else,
				// RepText[49].
				int no10 = Random.Range (0, 8);
				if (no10 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [12];
				} else if (no10 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else if (no10 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [18];
				} else if (no10 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else if (no10 == 5) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else if (no10 == 6) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [30];
				} else if (no10 == 7) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [31];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [49];
				}
				break;
			case "Never give up":
				// The roll gives 0 to 3, so each of RepText[0], [1], [4] and [6] is equally
				// likely.
				int no11 = Random.Range (0, 4);
				if (no11 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [0];
				} else if (no11 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [1];
				} else if (no11 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [4];
				} else if (no11 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [6];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [18];
				}
				break;
			case "Shut up!":
				// The roll gives 0 to 2, picking RepText[19], [20] or [22].
				int no12 = Random.Range (0, 3);
				if (no12 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [19];
				} else if (no12 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [20];
				} else if (no12 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				}
				break;
			case ":D":
				break;
			case "Looser":
				// The roll gives 0 to 2, picking RepText[17], [20] or [22].
				int no14 = Random.Range (0, 3);
				if (no14 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else if (no14 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [20];
				} else if (no14 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				}
				break;
			case "A**Hole":
				// The roll gives 0 to 2, picking RepText[17], [19] or [22].
				int no15 = Random.Range (0,3);
				if (no15 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else if (no15 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [19];
				} else if (no15 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				}
				break;
			case "OMG":
				break;
			case "Fu** you":
				// The roll gives 0 to 2, picking RepText[17], [19] or [22].
				int no16 = Random.Range (0, 3);
				if (no16 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else if (no16 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [19];
				} else if (no16 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				}
				break;
			case "ROFL":
				ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText[18];
				break;
			case "Hahahahah!!!":
				break;
			case "Ho ho ho!!!":
				break;
			case "Muuuuuuhhhhhhh!":
				// The roll gives 0 or 1, an even choice between RepText[22] and RepText[17].
				int no20 = Random.Range (0, 2);
				if (no20 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				}
				break;
			case "You're going down!":
				// The roll gives 0 to 3, picking RepText[10], [14], [16] or [22] in the first four
				// branches.
				int no21 = Random.Range (0, 4);
				if (no21 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [10];
				} else if (no21 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [14];
				} else if (no21 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [16];
				} else if (no21 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [48];
				}
				break;
			case "Watch and learn!":
				// The roll gives 0 to 7, and 7 reaches the else, RepText[48].
				int no22 = Random.Range (0, 8);
				if (no22 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [7];
				} else if (no22 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [9];
				} else if (no22 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [10];
				} else if (no22 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [14];
				} else if (no22 == 4) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [15];
				} else if (no22 == 5) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [16];
				} else if (no22 == 6) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [48];
				}
				break;
			case "In your face!":
				int no23 = Random.Range (0, 4);
				if (no23 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else if (no23 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [19];
				} else if (no23 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [20];
				} else if (no23 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				}
				break;
			case "Yes":
				break;
			case "No":
				break;
			case "I don't know":
				break;
			case "you are beautiful.":
				break;
			case "Of course!":
				break;
			case "I Love you!":
				// The roll gives 0 to 5, and 5 reaches the else, RepText[26].
				int no24 = Random.Range (0, 6);
				if (no24 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [10];
				} else if (no24 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else if (no24 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [20];
				} else if (no24 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else if (no24 == 4) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [26];
				}
				break;
			case "Will you mary me?":
				// The roll gives 0 to 6, each value with its own branch. This phrase and the next
				// three use the same table.
				int no25 = Random.Range (0, 7);
				if (no25 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [31];
				} else if (no25 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [10];
				} else if (no25 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else if (no25 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [16];
				} else if(no25 == 4){
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [20];
				} else if (no25 == 5) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else if (no25 == 6) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				}
				break;
			case "Do you like me?":
				// Same table as the case above, rolled 0 to 6.
				int no26 = Random.Range (0, 7);
				if (no26 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [31];
				} else if (no26 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [10];
				} else if (no26 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else if (no26 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [16];
				} else if(no26 == 4){
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [20];
				} else if (no26 == 5) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else if (no26 == 6) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				}
				break;
			case "I wanna be your friend":
				// Same table again, rolled 0 to 6.
				int no27 = Random.Range (0, 7);
				if (no27 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [31];
				} else if (no27 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [10];
				} else if (no27 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else if (no27 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [16];
				} else if(no27 == 4){
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [20];
				} else if (no27 == 5) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else if (no27 == 6) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				}
				break;
			case "Lets go out togather":
				// Same table again, rolled 0 to 6.
				int no28 = Random.Range (0, 7);
				if (no28 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [31];
				} else if (no28 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [10];
				} else if (no28 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else if (no28 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [16];
				} else if(no28 == 4){
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [20];
				} else if (no28 == 5) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [22];
				} else if (no28 == 6) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				}
				break;
			case "i never miss.":
				ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [0];
				break;
			case "Go to Heck!":
				break;
			case "Like my picture?":
				break;
			case "i am playing with one hand":
				break;
			case "School boy error.":
				// The only fixed answer besides "Good luck", "Well played", "Oops", "ROFL" and "i
				// never miss.".
				ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText[5];
				break;
			case "I am best!":
				// The roll gives 0 to 3, and 3 goes to the else, RepText[18].
				int no34 = Random.Range (0, 4);
				if (no34 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [0];
				} else if (no34 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [10];
				} else if (no34 == 2) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [14];
				} else{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [18];
				} 
				break;
			case "Forever alone":
				// The roll gives 0 to 6. Only 0 to 2 have branches, so 3 to 6 all show
				// RepText[27], a 4 in 7 chance.
				int no35 = Random.Range (0, 7);
				if (no35 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [5];
				} else if (no35 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else if(no35 == 2){
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [25];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [27];
				} 
				break;
			case "Wow":
				break;
			case "Let me win! plz":
				// The widest spread here: the roll gives 0 to 10, and 10 reaches the else,
				// RepText[43].
				int no37 = Random.Range (0, 11);
				if (no37 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [0];
				} else if (no37 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [16];
				} else if(no37 == 2){
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [17];
				} else if (no37 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [18];
				} else if (no37 == 4) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [19];
				} else if (no37 == 5) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [23];
				} else if (no37 == 6) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else if (no37 == 7) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [25];
				} else if (no37 == 8) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [31];
				} else if (no37 == 9) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [41];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [43];
				}
				break;
			case "Is that your best?":
				// The roll gives 0 to 6, and 6 reaches the else, RepText[40].
				int no38 = Random.Range (0, 7);
				if (no38 == 0) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [4];
				} else if (no38 == 1) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [5];
				} else if(no38 == 2){
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [6];
				} else if (no38 == 3) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [18];
				} else if (no38 == 4) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [24];
				} else if (no38 == 5) {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [25];
				} else {
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = SharedPreferences.RepText [40];
				}
				break;
			}
			// Shown only when a reply was set, and hidden a second later, as computerchat's message is.
			if (ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text != string.Empty) {
				// Stays up until the timer started next ends, and a computerchat timer running at
				// the same moment can hide it sooner.
				ComputerChatpopup.SetActive (true);
				StartCoroutine (HideComputerChatpopup ());
			}
		}


	}
	void Update () {
	
	}
	/// <summary>
	/// Only opens the panel. Play continues until OnQuit or OnResume closes it, since timeScale is
	/// not changed here.
	/// </summary>
	public void QuitGame(){
		QuitGamePanel.SetActive (true);

	}
	/// <summary>
	/// Restores normal time before loading the room scene, because timeScale is global and would
	/// otherwise carry into the next scene.
	/// </summary>
	public void OnQuit(){
		Time.timeScale = 1f;
		QuitGamePanel.SetActive (false);
		// In a tournament, its rounds are cleared and the room scene is told the player left the
		// tournament. Outside one, the quit is recorded as a loss to the computer, shown as a
		// game-over screen.
		if (tournamentmanager.loadtournament) {
			// The tournament's saved rounds are dropped before the scene change, so the room
			// starts without them.
			tournamentmanager.ClearRounds ();
			RoomController.CameFromGmeOver = false;
			RoomController.PlayerQuitTournament = true;
		} else {
			RoomController.didplayerquitthegame = true;
			RoomController.CameFromGmeOver = true;
			RoomController.DidComputerWin = true;
			RoomController.DidUserWin = false;
		}
		 
		// Loads the scene by name, after every static flag is set, so the room scene can read them
		// as it starts.
		Application.LoadLevel ("RoomController");
	}
	/// <summary>
	/// Closes the panel and sets timeScale to 1, leaving the match running at normal speed.
	/// </summary>
	public void OnResume(){
		Time.timeScale = 1f;
		QuitGamePanel.SetActive (false);

	}
}
