/*
 * Runs a canned two-way chat against a computer opponent on Unity UI objects. Changetext shows the
 * player's chosen line in chatpopup, hides the chat panel and starts ComputerRep, which after
 * three seconds may answer with a fixed reply mapped from that line. Separately, computerchat is
 * started once from Start and rolls every 15 to 20 seconds, sometimes posting an unprompted line
 * from a 32-entry table. Both coroutines write the same label, the Text on the first child of
 * ComputerChatpopup, so a later write replaces whatever the other left there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class chattext : MonoBehaviour
{
	/// <summary>
	/// Start runs once per component, so only one computerchat chain is ever started; deactivating
	/// the GameObject stops it, and reactivating does not start it again.
	/// </summary>
	void Start ()
	{
		StartCoroutine (computerchat ());

	}
	void Update ()
	{

	}

	/// <summary>
	/// Panel that is hidden when the player sends a line.
	/// </summary>
	public GameObject chat;
	/// <summary>
	/// Its first child must hold a Text component, which receives the player's line.
	/// </summary>
	public GameObject chatpopup;
	/// <summary>
	/// Its first child's Text is the label both coroutines write, and nothing in this class
	/// deactivates this object again.
	/// </summary>
	public GameObject ComputerChatpopup; 
	/// <summary>
	/// Copies the button's current string into chatpopup, then passes the same Text object on, so
	/// ComputerRep reads the string again after its delay rather than using this copy.
	/// </summary>
	public void Changetext (Text btntext)
	{
		chatpopup.SetActive (true);
		chat.SetActive (false);

		chatpopup.transform.GetChild (0).GetComponent<Text> ().text = btntext.text;

		StartCoroutine (ComputerRep (btntext));
	}

	IEnumerator computerchat ()
	{
		// LogError writes to the console as an error entry even though nothing has failed.
		Debug.LogError ("computer chat");
		// WaitForSeconds uses scaled time, so a timeScale of 0 holds the loop here.
		yield return new WaitForSeconds (Random.Range (15f, 20f));

		// The integer Random.Range excludes its upper bound, giving 0 to 4; only 4 triggers a
		// line, a 1 in 5 chance per roll.
		int repno = Random.Range (0, 5);
		Debug.LogError ("rep no = " + repno);
		if (repno == 4) {
			// Values 0 to 31 match the 32 cases exactly, so every roll sets a text; repeated
			// strings are weighted, for example "You play like pro" sits at 11, 13 and 20 for a 3
			// in 32 chance.
			int textno = Random.Range (0, 32);
			Debug.LogError ("Computerwill chat = " + textno);
			// Activation comes before the text is set, but both happen in the same frame, so the
			// order makes no visible difference.
			ComputerChatpopup.SetActive (true);
			switch (textno) {
			case 0:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("i never miss");
					break;
				}	
			case 1:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Nice Gun");
					break;
				}
			case 2:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Good luck");
					break;
				}
			case 3:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("HeHe");
					break;
				}
			case 4:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("HeHe");
					break;
				}
			case 5:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Like my picture?");
					break;
				}
			case 6:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("i am playing with one hand");
					break;
				}
			case 7:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Good luck");
					break;
				}
			case 8:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Sorry gotta run");
					break;
				}
			case 9:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("I am best!");
					break;
				}
			case 10:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Nice Gun");
					break;
				}
			case 11:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("You play like pro");
					break;
				}
			case 12:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("No");
					break;
				}
			case 13:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("You play like pro");
					break;
				}
			case 14:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Fuck You");
					break;
				}
			case 15:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Fuck You");
					break;
				}

			case 16:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Sorry no chat!");
					break;
				}
			case 17:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = (":D");
					break;
				}
			case 18:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Never give up");
					break;
				}
			case 19:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Looser");
					break;
				}
			case 20:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("You play like pro");
					break;
				}
			case 21:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Hello");
					break;
				}
			case 22:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("I want to be your friend");
					break;
				}
			case 23:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Foreever alone");
					break;
				}
			case 24:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Hahahahah!!!");
					break;
				}

			case 25:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Hahahahah!!!");
					break;
				}
			case 26:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("You're awesome!");
					break;
				}
			case 27:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Muuuuuuhhhhhhh!");
					break;
				}
			case 28:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("No");
					break;
				}
			case 29:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Fuck You");
					break;
				}
			case 30:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("I am best!");
					break;
				}
			case 31:
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Go to Heck!");
					break;
				}





			}
		}


		// Chains instead of looping: each run starts the next and then ends, so one chain is live
		// at a time; at about 17.5 seconds per roll and 1 in 5 odds, a line appears on average
		// every 87.5 seconds.
		StartCoroutine (computerchat ());
	}

	/// <summary>
	/// Unlike computerchat, this coroutine does not restart itself, so each call to Changetext
	/// gives at most one reply.
	/// </summary>
	IEnumerator ComputerRep (Text txt)
	{
		yield return new WaitForSeconds (3);
		// The range yields 0 to 4, and only 1 or 2 lead to a reply, a 2 in 5 chance; otherwise the
		// popup is left as it was.
		int choice = Random.Range (0, 5);
		Debug.LogError ("choice = " + choice);
		// The string is read after the wait, so a change to the button's text during those 3
		// seconds decides which reply is chosen.
		Debug.LogError ("txt.text = " + txt.text);
		if (choice == 1 || choice == 2) {
			Debug.LogError ("Computerwill give answer");
			// Matching is exact and case-sensitive; a string that matches no case leaves the
			// label's previous text in place, and the popup is still activated below.
			switch (txt.text) {
			case "Good luck":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Thanks");
					break;
				}	
			case "Well played":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Thanks");
					break;
				}
			case "Oops":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Good luck");
					break;
				}
			case "Unlucky":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("HeHe");
					break;
				}
			case "HeHe":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("HeHe");
					break;
				}
			case "You're good!":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Thanks");
					break;
				}
			case "Good game":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Thanks");
					break;
				}
			case "Sorry gotta run":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Good luck");
					break;
				}
			case "One more game?":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Sorry gotta run");
					break;
				}
			case "Hello":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Sorry no chat!");
					break;
				}
			case "You play like pro":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Thanks");
					break;
				}
			case "Nice Gun":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Thanks");
					break;
				}
			case "Best of 3?":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("No");
					break;
				}
			case "Never give up":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Thanks");
					break;
				}
			case "Shut up!":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Fuck You");
					break;
				}
			case "Looser":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Fuck You");
					break;
				}
			case "Hey beautiful":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Sorry no chat!");
					break;
				}
			case "Muuuuuuhhhhhhh!":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = (":D");
					break;
				}
			case "Hahahahah!!!":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = (":D");
					break;
				}

			case "ROFL":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = (":D");
					break;
				}
			case "Watch and learn!":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("You play like pro");
					break;
				}
			case "I Love you!":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Sorry no chat!");
					break;
				}
			case "Do you like me?":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Foreever alone");
					break;
				}
			case "Will you mary me?":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Foreever alone");
					break;
				}
			case "i never miss":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Hahahahah!!!");
					break;
				}
			case "Like my picture?":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Hahahahah!!!");
					break;
				}
			case "i am playing with one hand":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Hahahahah!!!");
					break;
				}
			case "Are you talking to me?":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("No");
					break;
				}
			case "Let me win!":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("No");
					break;
				}
			case "Is that your best?":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Fuck You");
					break;
				}
			case "What the heck!":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("I am best!");
					break;
				}
			case "Fuck You":
				{
					ComputerChatpopup.transform.GetChild (0).GetComponent<Text> ().text = ("Go to Heck!");
					break;
				}

			}
			// Activation runs after the switch and only inside the reply branch, so both the
			// matched and the unmatched paths show the popup.
			ComputerChatpopup.SetActive (true);
		}
	}
}
