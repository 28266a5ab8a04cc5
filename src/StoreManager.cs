/*
 * Runs the in-game store screen, where uniforms, icons, stadiums and text packs are bought with a
 * coin balance kept in PlayerPrefs under "CoinsCurruncy", and where coin packs are handed to
 * InAppPurchaseHandler. Tapping an item (PurchaseUniform, PurchaseIcon, Stadiumnumber) either
 * selects it, if it is owned, or stores its index in a field and opens the purchase popup. The
 * matching confirm method (PurchaseUniformselected, PurchaseSelectedIcon, PurchaseStadium) then
 * charges for the item at that stored index, so a tap call must come before its confirm call.
 * Ownership is saved as the string "YES" under a key made of a prefix plus the item index. The
 * Check methods repaint button labels from those keys; Start runs each of them once, and so do the
 * purchase paths after they change a key.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Public array fields are assigned in the Unity Inspector. An index passed in from a button has to
/// mean the same item in the array, in the PlayerPrefs key suffix and in the price switch.
/// </summary>
public class StoreManager : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake, so it refers to whichever StoreManager woke most recently; other scripts
	/// reach the store through it.
	/// </summary>
	public static StoreManager instance;
	/// <summary>
	/// Plays the coin sound on a successful purchase and the not-enough-coins sound on a refused
	/// one.
	/// </summary>
	public soundManager sound;

	/// <summary>
	/// store and Players are always switched to opposite states by OpenStore and CloseStore.
	/// </summary>
	public GameObject store;
	public GameObject Players;
	/// <summary>
	/// Parallel to AllButtons: tab number n shows AllScroles[n] and gives AllButtons[n] the
	/// selected sprite.
	/// </summary>
	public GameObject []AllScroles;
	public Button[] AllButtons;
	/// <summary>
	/// selected marks the active tab button; Orignal is put back on every other tab button.
	/// </summary>
	public Sprite selected,Orignal;

	/// <summary>
	/// Each uniform button is expected to have a Text label as child 0 and two more children at 1
	/// and 2, which are hidden once the uniform is owned or selected.
	/// </summary>
	public GameObject[] UniformBUyBtns;
	/// <summary>
	/// Same child layout as the uniform buttons: child 0 holds the label, children 1 and 2 are
	/// hidden once the icon is owned.
	/// </summary>
	public GameObject[] IconBuyBtns;
	/// <summary>
	/// Stadium labels are Text components themselves; child 0 of each label is hidden once the
	/// stadium is owned.
	/// </summary>
	public Text[] StadiumBuyText;
	/// <summary>
	/// CheckTextPurchase walks indexes 0 to 4 here, so this array needs at least five entries;
	/// child 0 holds the label and child 1 is hidden once the pack is owned.
	/// </summary>
	public GameObject[] TextInapbtns;

	/// <summary>
	/// Exactly one of the three is shown when the popup opens, which decides which confirm method
	/// the popup triggers.
	/// </summary>
	public GameObject[] GetButtons ; // 0 = Uniform, 1 = Stadium, 2 = Icon
	/// <summary>
	/// Set by the icon and stadium paths only; the uniform path opens the popup without changing
	/// it.
	/// </summary>
	public Text PriceText;

	public GameObject purchasepopup;
	public GameObject NotEnoughCoins;


	/// <summary>
	/// Index remembered by PurchaseUniform and read by PurchaseUniformselected.
	/// </summary>
	int selecteduniforms;
	/// <summary>
	/// Index remembered by PurchaseIcon and switched on by PurchaseSelectedIcon.
	/// </summary>
	int selectedIcon;
	/// <summary>
	/// Index remembered by Stadiumnumber and switched on by PurchaseStadium.
	/// </summary>
	int SelectedStadium;
	// Use this for initialization
	void Awake(){
		// Unity runs Awake on scene objects before any Start, so other scripts can already use
		// instance in their own Start.
		instance = this;
	}
	/// <summary>
	/// Brings every button in line with the saved ownership state before the player opens the
	/// store.
	/// </summary>
	void Start () {
		// Only the uniform index is reset here; the icon and stadium indexes keep their default of
		// 0 until a tap sets them.
		selecteduniforms = 0;
		CheckUniformPurchased ();
		CheckForStadiumPurchase ();
		CheckIconPurchased ();
		CheckTextPurchase ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Always opens on tab 0, whichever tab was showing when the store was last closed.
	/// </summary>
	public void OpenStore(){
		OpenSelectedScroll (0);
		store.SetActive (true);
		Players.SetActive (false);

	}

	/// <summary>
	/// Hands control back to the game by restoring Players and calling startAnimation on the
	/// MainGameControler singleton.
	/// </summary>
	public void CloseStore(){
		Players.SetActive (true);
		store.SetActive (false);
		MainGameControler.instance.startAnimation ();
	}

	/// <summary>
	/// Hides every scroll and resets every tab sprite first, then shows one; without the reset the
	/// previously chosen tab would also stay visible and highlighted. number must be a valid index
	/// into both AllScroles and AllButtons.
	/// </summary>
	public void OpenSelectedScroll(int number){
		hideallscrole ();
		AllScroles [number].SetActive (true);
		UnselectAllButton ();
		AllButtons [number].image.sprite = selected;
	}

	/// <summary>
	/// Maps indexes 0 to 5 onto the six coin-pack calls; any other value does nothing. The coin
	/// balance is not changed here, only the handler call is made.
	/// </summary>
	public void BuyCoins(int coins){
		switch(coins){
			case 0:
				InAppPurchaseHandler.Instance.Coins1000();
			break;
			case 1:
				InAppPurchaseHandler.Instance.Coins5000();
			break;
			case 2:
				InAppPurchaseHandler.Instance.Coins10000();
			break;
			case 3:
				InAppPurchaseHandler.Instance.Coins50000();
			break;
			case 4:
				InAppPurchaseHandler.Instance.Coins100000();
			break;
			case 5:
				InAppPurchaseHandler.Instance.Coins500000();
			break;
		}
	}

	/// <summary>
	/// Saves the index for the confirm step, then branches on whether this uniform's
	/// "UniformPurchased" key holds "YES". A missing key reads as the default "NO".
	/// </summary>
	public void PurchaseUniform(int uniformno){
		selecteduniforms = uniformno;
		if (PlayerPrefs.GetString ("UniformPurchased"+uniformno.ToString(), "NO") == "YES") {
			// Owned branch: the choice is saved and this button is relabelled "Selected".
			Debug.LogError ("UniformSelected");
			// Runs before the relabel below because it sets every owned uniform, this one
			// included, to "Purchased"; calling it afterwards would overwrite "Selected".
			CheckUniformPurchased ();
			// Stored 0-based, unlike the icon selection, which is stored 1-based.
			PlayerPrefs.SetInt ("UniformSelected", uniformno);
			Debug.LogError ("UniformSelected = " + PlayerPrefs.GetInt ("UniformSelected"));
			UniformBUyBtns[uniformno].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
			// Zeroes the label's whole local position, so it sits centred once children 1 and 2
			// are hidden.
			UniformBUyBtns [uniformno].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
			UniformBUyBtns [uniformno].transform.GetChild (1).gameObject.SetActive (false);
			UniformBUyBtns [uniformno].transform.GetChild (2).gameObject.SetActive (false);
		} else {
			// Not owned: the popup opens with only the uniform confirm button, and PriceText keeps
			// whatever it last showed.
			purchasepopup.SetActive (true);
			GetButtons [0].SetActive (true);
			GetButtons [1].SetActive (false);
			GetButtons [2].SetActive (false);
		}
	}

	/// <summary>
	/// Every uniform costs a flat 30000 coins. For example, a balance of 45000 becomes 15000 and
	/// the key for selecteduniforms is set to "YES". Buying does not select the uniform; the player
	/// taps it again for that.
	/// </summary>
	public void PurchaseUniformselected(){
		// The balance must be at least the price, so an exact balance of 30000 is enough and
		// leaves 0.
		if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 30000) {
			sound.coinSoundPlay ();
			// The key is read again here; the check above has just confirmed it exists.
			PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 30000);
			PlayerPrefs.SetString ("UniformPurchased" + selecteduniforms.ToString (), "YES");
			CheckUniformPurchased ();
		} else {
			// A refused purchase changes no key and leaves the popup open; this method does not
			// close it.
			NotEnoughCoins.SetActive(true);
			sound.NotEnoughCoinssound();
		}
	}

	/// <summary>
	/// Saves the index for PurchaseSelectedIcon, logs the index and its owned flag, then either
	/// selects the icon or opens the popup with its price.
	/// </summary>
	public void PurchaseIcon(int Iconno){
		selectedIcon = Iconno;
		Debug.LogError("Iconno = " + Iconno);
		Debug.LogError("IconPurchased = " + PlayerPrefs.GetString ("IconPurchased" + Iconno.ToString(), "NO"));
		// Owned branch: the selection is written to three keys, all holding the icon number plus
		// one.
		if (PlayerPrefs.GetString ("IconPurchased"+Iconno.ToString(), "NO") == "YES") {
			PlayerPrefs.SetString ("IconSelected"+Iconno.ToString(), "YES");
			Debug.LogError("IconSelected = " + PlayerPrefs.GetString ("IconSelected" + Iconno.ToString()));
			// Stored 1-based so that 0, the default, means no icon has been chosen. Tapping icon 4
			// stores 5, and CheckIconPurchased later maps that back to IconBuyBtns[4].
			PlayerPrefs.SetInt ("SelectedIcon", Iconno+1);
			PlayerPrefs.SetString ("DidUserChangeIcon", (Iconno + 1).ToString ());
			PlayerPrefs.SetString ("PlayerDefaultpic", (Iconno + 1).ToString ());
			// This label is set again by CheckIconPurchased below, which marks the SelectedIcon
			// entry "Selected" after relabelling the owned icons "Select".
			IconBuyBtns[Iconno].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
			IconBuyBtns [Iconno].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
			IconBuyBtns [Iconno].transform.GetChild (1).gameObject.SetActive (false);
			IconBuyBtns [Iconno].transform.GetChild (2).gameObject.SetActive (false);
			CheckIconPurchased ();
		} else {
				// Not owned: only the icon confirm button is shown in the popup.
				purchasepopup.SetActive (true);
				GetButtons [0].SetActive (false);
				GetButtons [1].SetActive (false);
				GetButtons [2].SetActive (true);

			// Prices shown here are a separate table from the amounts charged in
			// PurchaseSelectedIcon, so a price change has to be made in both places. An index
			// outside 0 to 19 leaves PriceText unchanged.
			switch (selectedIcon) {
			case 0:
				PriceText.text = "1000";
				break;
			case 1:
				PriceText.text = "2000";
				break;
			case 2:
				PriceText.text = "3000";
				break;
			case 3:
				PriceText.text = "5000";
				break;
			case 4:
				PriceText.text = "7000";
				break;
			case 5:
				PriceText.text = "8000";
				break;
			case 6:
				PriceText.text = "10000";
				break;
			case 7:
				PriceText.text = "20000";
				break;
			case 8:
				PriceText.text = "30000";
				break;
			case 9:
				PriceText.text = "10000";
				break;
			case 10:
				PriceText.text = "10000";
				break;
			case 11:
				PriceText.text = "20000";
				break;
			case 12:
				PriceText.text = "5000";
				break;
			case 13:
				PriceText.text = "20000";
				break;
			case 14:
				PriceText.text = "5000";
				break;
			case 15:
				PriceText.text = "10000";
				break;
			case 16:
				PriceText.text = "20000";
				break;
			case 17:
				PriceText.text = "5000";
				break;
			case 18:
				PriceText.text = "30000";
				break;
			case 19:
				PriceText.text = "30000";
				break;
			
			}
		}
	}

	/// <summary>
	/// Charges for the icon stored by PurchaseIcon. Each case follows the same steps: check the
	/// balance, deduct its price, mark the icon owned, relabel its button and repaint through
	/// CheckIconPurchased. An index outside 0 to 19 matches no case and does nothing.
	/// </summary>
	public void PurchaseSelectedIcon(){
		switch(selectedIcon){
		case 0:
			// Icon 0 costs 1000, the same figure PurchaseIcon shows for it.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 1000) {
				sound.coinSoundPlay ();
				// Example: a balance of 1500 drops to 500.
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 1000);
				// The owned flag is written before CheckIconPurchased runs, so the repaint already
				// sees this icon as owned.
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				// Buying also selects the icon, unlike uniforms and stadiums. The stored value is
				// the index plus one, so icon 0 is saved as 1.
				PlayerPrefs.SetInt ("SelectedIcon", 1);
				PlayerPrefs.SetString ("DidUserChangeIcon", "1");
				PlayerPrefs.SetString ("PlayerDefaultpic", "1");
				CheckIconPurchased ();
			} else {
				// A shortfall changes no key and only shows the warning and plays its sound.
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 1:
			// 2000 coins; the saved selection becomes 2.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 2000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 2000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 2);
				PlayerPrefs.SetString ("DidUserChangeIcon", "2");
				PlayerPrefs.SetString ("PlayerDefaultpic", "2");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 2:
			// 3000 coins; the saved selection becomes 3.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 3000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 3000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 3);
				PlayerPrefs.SetString ("DidUserChangeIcon", "3");
				PlayerPrefs.SetString ("PlayerDefaultpic", "3");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 3:
			// 5000 coins. A balance of 6000 leaves 1000, and SelectedIcon becomes 4.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 5000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 5000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 4);
				PlayerPrefs.SetString ("DidUserChangeIcon", "4");
				PlayerPrefs.SetString ("PlayerDefaultpic", "4");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 4:
			// 7000 coins; the saved selection becomes 5.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 7000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 7000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 5);
				PlayerPrefs.SetString ("DidUserChangeIcon", "5");
				PlayerPrefs.SetString ("PlayerDefaultpic", "5");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 5:
			// 8000 coins; the saved selection becomes 6.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 8000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 8000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 6);
				PlayerPrefs.SetString ("DidUserChangeIcon", "6");
				PlayerPrefs.SetString ("PlayerDefaultpic", "6");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 6:
			// 10000 coins; the saved selection becomes 7.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 10000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 10000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 7);
				PlayerPrefs.SetString ("DidUserChangeIcon", "7");
				PlayerPrefs.SetString ("PlayerDefaultpic", "7");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 7:
			// 20000 coins; the saved selection becomes 8.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 20000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 20000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 8);
				PlayerPrefs.SetString ("DidUserChangeIcon", "8");
				PlayerPrefs.SetString ("PlayerDefaultpic", "8");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 8:
			// 30000 coins, the highest icon price and equal to the flat uniform price.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 30000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 30000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 9);
				PlayerPrefs.SetString ("DidUserChangeIcon", "9");
				PlayerPrefs.SetString ("PlayerDefaultpic", "9");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 9:
			// Icons 9 and 10 share the 10000 price.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 10000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 10000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 10);
				PlayerPrefs.SetString ("DidUserChangeIcon", "10");
				PlayerPrefs.SetString ("PlayerDefaultpic", "10");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 10:
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 10000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 10000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 11);
				PlayerPrefs.SetString ("DidUserChangeIcon", "11");
				PlayerPrefs.SetString ("PlayerDefaultpic", "11");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 11:
			// 20000 coins; the saved selection becomes 12.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 20000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 20000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 12);
				PlayerPrefs.SetString ("DidUserChangeIcon", "12");
				PlayerPrefs.SetString ("PlayerDefaultpic", "12");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 12:
			// 5000 coins, as for icons 3, 14 and 17.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 5000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 5000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 13);
				PlayerPrefs.SetString ("DidUserChangeIcon", "13");
				PlayerPrefs.SetString ("PlayerDefaultpic", "13");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 13:
			// 20000 coins; the saved selection becomes 14.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 20000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 20000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 14);
				PlayerPrefs.SetString ("DidUserChangeIcon", "14");
				PlayerPrefs.SetString ("PlayerDefaultpic", "14");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 14:
			// 5000 coins; the saved selection becomes 15.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 5000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 5000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 15);
				PlayerPrefs.SetString ("DidUserChangeIcon", "15");
				PlayerPrefs.SetString ("PlayerDefaultpic", "15");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 15:
			// 10000 coins; the saved selection becomes 16.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 10000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 10000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 16);
				PlayerPrefs.SetString ("DidUserChangeIcon", "16");
				PlayerPrefs.SetString ("PlayerDefaultpic", "16");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 16:
			// 20000 coins; the saved selection becomes 17.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 20000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 20000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 17);
				PlayerPrefs.SetString ("DidUserChangeIcon", "17");
				PlayerPrefs.SetString ("PlayerDefaultpic", "17");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 17:
			// 5000 coins; the saved selection becomes 18.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 5000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 5000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 18);
				PlayerPrefs.SetString ("DidUserChangeIcon", "18");
				PlayerPrefs.SetString ("PlayerDefaultpic", "18");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 18:
			// 30000 coins; the saved selection becomes 19.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 30000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 30000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				PlayerPrefs.SetInt ("SelectedIcon", 19);
				PlayerPrefs.SetString ("DidUserChangeIcon", "19");
				PlayerPrefs.SetString ("PlayerDefaultpic", "19");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		case 19:
			// Icon 19 costs 30000, like icon 18.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 30000) {
				sound.coinSoundPlay ();
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 30000);
				PlayerPrefs.SetString ("IconPurchased" + selectedIcon.ToString (), "YES");
				IconBuyBtns[selectedIcon].transform.GetChild(0).GetComponent<Text> ().text = "Selected";
				IconBuyBtns [selectedIcon].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [selectedIcon].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [selectedIcon].transform.GetChild (2).gameObject.SetActive (false);
				// Writes "20", the index plus one, to the two string keys.
				PlayerPrefs.SetString ("DidUserChangeIcon", "20");
				PlayerPrefs.SetString ("PlayerDefaultpic", "20");
				CheckIconPurchased ();
			} else {
				NotEnoughCoins.SetActive(true);
				sound.NotEnoughCoinssound();
			}
			break;
		}
	}

	/// <summary>
	/// Remembers the stadium for PurchaseStadium. If the stadium is owned it is marked selected and
	/// relabelled; otherwise the popup opens with its price. Indexes 0 to 4 have a price.
	/// </summary>
	public void Stadiumnumber(int stadiumno){
		SelectedStadium = stadiumno;
		if (PlayerPrefs.GetString ("StadiumPurchased"+stadiumno.ToString(), "NO") == "YES") {
			// Each stadium has its own "StadiumSelected" key; only this one is written here.
			PlayerPrefs.SetString ("StadiumSelected"+ stadiumno.ToString(), "YES");
			// Repaints every owned stadium as "Select" before this one is set to "Selected", so
			// this call has to come first.
			CheckForStadiumPurchase ();
			StadiumBuyText [stadiumno].text = "Selected";
			// Zeroes x and keeps the label's own y, whereas the uniform and icon labels zero all
			// three coordinates.
			StadiumBuyText [stadiumno].transform.localPosition = new Vector3 (0, StadiumBuyText [stadiumno].transform.localPosition.y, 0);
			StadiumBuyText [stadiumno].transform.GetChild (0).gameObject.SetActive (false);
		} else {
				// Not owned: only the stadium confirm button is shown in the popup.
				purchasepopup.SetActive (true);
				GetButtons [0].SetActive (false);
				GetButtons [1].SetActive (true);
				GetButtons [2].SetActive (false);

			// Prices rise from 10000 for stadium 0 to 150000 for stadium 4. They must match the
			// amounts charged in PurchaseStadium.
			switch (SelectedStadium) {
			case 0:
				PriceText.text = "10000";
				break;
			case 1:
				PriceText.text = "30000";
				break;
			case 2:
				PriceText.text = "50000";
				break;
			case 3:
				PriceText.text = "100000";
				break;
			case 4:
				PriceText.text = "150000";
				break;
			}
		}

	}

	/// <summary>
	/// Charges for the stadium stored by Stadiumnumber. Buying does not select it; the player taps
	/// it again to select it. An index outside 0 to 4 does nothing.
	/// </summary>
	public void PurchaseStadium(){
		Debug.LogError ("SelectedStadium = " + SelectedStadium);
		switch(SelectedStadium){
		case 0:
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 10000) {
				// Example: a balance of 12000 leaves 2000 and marks stadium 0 as owned.
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 10000);
				PlayerPrefs.SetString ("StadiumPurchased" + SelectedStadium.ToString (), "YES");
				// The repaint runs after the key is written, so this stadium's label becomes
				// "Select" right away.
				CheckForStadiumPurchase ();
				sound.coinSoundPlay ();
			} else {
				NotEnoughCoins.SetActive (true);
				sound.NotEnoughCoinssound ();
			}
			break;
		case 1:
			// 30000 coins for stadium 1.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 30000) {
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 30000);
				Debug.LogError ("StadiumPurchased" + selecteduniforms.ToString ());
				PlayerPrefs.SetString ("StadiumPurchased" + SelectedStadium.ToString (), "YES");
				CheckForStadiumPurchase ();
				sound.coinSoundPlay ();
			} else {
				NotEnoughCoins.SetActive (true);
				sound.NotEnoughCoinssound ();
			}
				break;
		case 2:
			// 50000 coins for stadium 2.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 50000) {
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 50000);
				PlayerPrefs.SetString ("StadiumPurchased" + SelectedStadium.ToString (), "YES");
				CheckForStadiumPurchase ();
				sound.coinSoundPlay ();
			} else {
				NotEnoughCoins.SetActive (true);
				sound.NotEnoughCoinssound ();
			}
			break;
		case 3:
			// 100000 coins for stadium 3.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 100000) {
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 100000);
				PlayerPrefs.SetString ("StadiumPurchased" + SelectedStadium.ToString (), "YES");
				CheckForStadiumPurchase ();
				sound.coinSoundPlay ();
			} else {
				NotEnoughCoins.SetActive (true);
				sound.NotEnoughCoinssound ();
			}
			break;
		case 4:
			// 150000 coins for stadium 4, the highest price in the store.
			if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 150000) {
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 150000);
				PlayerPrefs.SetString ("StadiumPurchased" + SelectedStadium.ToString (), "YES");
				CheckForStadiumPurchase ();
				sound.coinSoundPlay ();
			} else {
				NotEnoughCoins.SetActive (true);
				sound.NotEnoughCoinssound ();
			}
			break;
		}
	}

	/// <summary>
	/// Buys a text pack directly, with no popup step. number picks one of five fixed keys. A pack
	/// that is already owned makes the call do nothing, with no sound and no warning.
	/// </summary>
	public void PurchaseTexts(int number){
		switch(number){
		case 0:
			// The key is read without a default; a missing key still compares unequal to "YES", so
			// the pack counts as not owned.
			if (PlayerPrefs.GetString ("FirstTextPackPurchased") != "YES") {
				// Pack 0 costs 100 coins: a balance of 250 leaves 150.
				if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 100) {
					PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 100);
					// The key names written here, spelling included, have to match those read in
					// CheckTextPurchase, or the button would never show "Purchased".
					PlayerPrefs.SetString ("FirstTextPackPurchased", "YES");
					CheckTextPurchase ();
					sound.coinSoundPlay ();
				} else {
					NotEnoughCoins.SetActive (true);
					sound.NotEnoughCoinssound ();
				}
			}
			break;
		case 1:
			if (PlayerPrefs.GetString ("SecondTextPackPurchased") != "YES") {
				// Pack 1 costs 2000 coins.
				if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 2000) {
					PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 2000);
					PlayerPrefs.SetString ("SecondTextPackPurchased", "YES");
					CheckTextPurchase ();
					sound.coinSoundPlay ();
				} else {
					NotEnoughCoins.SetActive (true);
					sound.NotEnoughCoinssound ();
				}
			}
			break;
		case 2:
			if (PlayerPrefs.GetString ("ThirdTextPackPurchased") != "YES") {
				// Pack 2 costs 10000 coins.
				if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 10000) {
					PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 10000);
					PlayerPrefs.SetString ("ThirdTextPackPurchased", "YES");
					CheckTextPurchase ();
					sound.coinSoundPlay ();
				} else {
					NotEnoughCoins.SetActive (true);
					sound.NotEnoughCoinssound ();
				}
			}
			break;
		case 3:
			if (PlayerPrefs.GetString ("FourthTextPackPurchased") != "YES") {
				// Pack 3 costs 20000 coins.
				if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 20000) {
					PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 20000);
					PlayerPrefs.SetString ("FourthTextPackPurchased", "YES");
					CheckTextPurchase ();
					sound.coinSoundPlay ();
				} else {
					NotEnoughCoins.SetActive (true);
					sound.NotEnoughCoinssound ();
				}
			}
			break;
		case 4:
			if (PlayerPrefs.GetString ("FitfthTextPackPurchased") != "YES") {
				// Pack 4 costs 25000 coins and uses the key spelled "FitfthTextPackPurchased".
				if (PlayerPrefs.GetInt ("CoinsCurruncy", 0) >= 25000) {
					PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") - 25000);
					PlayerPrefs.SetString ("FitfthTextPackPurchased", "YES");
					CheckTextPurchase ();
					sound.coinSoundPlay ();
				} else {
					NotEnoughCoins.SetActive (true);
					sound.NotEnoughCoinssound ();
				}
			}
			break;

		}
	}

	/// <summary>
	/// Walks indexes 0 to 4 and, in the else-if chain, checks only the key that belongs to index i.
	/// Owned packs get the label "Purchased", an x of 0 with their y kept, and child 1 hidden.
	/// Unowned buttons are left untouched.
	/// </summary>
	void CheckTextPurchase(){
		for (int i = 0; i <= 4; i++) {
			if (i == 0 && PlayerPrefs.GetString ("FirstTextPackPurchased", "NO") == "YES") {
				TextInapbtns [i].transform.GetChild (0).GetComponent<Text> ().text = "Purchased";
				TextInapbtns [i].transform.GetChild (0).transform.localPosition = new Vector3 (0, TextInapbtns [i].transform.GetChild (0).transform.localPosition.y, 0);
				TextInapbtns [i].transform.GetChild (1).gameObject.SetActive (false);
			}else if(i == 1 && PlayerPrefs.GetString ("SecondTextPackPurchased", "NO") == "YES"){
				TextInapbtns [i].transform.GetChild (0).GetComponent<Text> ().text = "Purchased";
				TextInapbtns [i].transform.GetChild (0).transform.localPosition = new Vector3 (0, TextInapbtns [i].transform.GetChild (0).transform.localPosition.y, 0);
				TextInapbtns [i].transform.GetChild (1).gameObject.SetActive (false);
			}else if(i == 2 && PlayerPrefs.GetString ("ThirdTextPackPurchased", "NO") == "YES"){
				TextInapbtns [i].transform.GetChild (0).GetComponent<Text> ().text = "Purchased";
				TextInapbtns [i].transform.GetChild (0).transform.localPosition = new Vector3 (0, TextInapbtns [i].transform.GetChild (0).transform.localPosition.y, 0);
				TextInapbtns [i].transform.GetChild (1).gameObject.SetActive (false);
			}else if(i == 3 && PlayerPrefs.GetString ("FourthTextPackPurchased", "NO") == "YES"){
				TextInapbtns [i].transform.GetChild (0).GetComponent<Text> ().text = "Purchased";
				TextInapbtns [i].transform.GetChild (0).transform.localPosition = new Vector3 (0, TextInapbtns [i].transform.GetChild (0).transform.localPosition.y, 0);
				TextInapbtns [i].transform.GetChild (1).gameObject.SetActive (false);
			}else if(i == 4 && PlayerPrefs.GetString ("FitfthTextPackPurchased", "NO") == "YES"){
				TextInapbtns [i].transform.GetChild (0).GetComponent<Text> ().text = "Purchased";
				TextInapbtns [i].transform.GetChild (0).transform.localPosition = new Vector3 (0, TextInapbtns [i].transform.GetChild (0).transform.localPosition.y, 0);
				TextInapbtns [i].transform.GetChild (1).gameObject.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Deactivates every scroll; OpenSelectedScroll then turns one back on.
	/// </summary>
	void hideallscrole(){
		for (int i = 0; i <= AllScroles.Length-1; i++) {
			AllScroles [i].SetActive (false);
		}
	}
	/// <summary>
	/// Puts the Orignal sprite back on every tab button before one is highlighted.
	/// </summary>
	void UnselectAllButton(){
		for (int i = 0; i <= AllButtons.Length-1; i++) {
			AllButtons [i].image.sprite = Orignal;
		}
	}

	/// <summary>
	/// Labels every owned uniform "Purchased" and hides children 1 and 2. Unowned buttons are left
	/// as they are, and no button is ever labelled "Selected" by this method.
	/// </summary>
	void CheckUniformPurchased(){
		for (int i = 0; i <= UniformBUyBtns.Length-1; i++) {
			if (PlayerPrefs.GetString ("UniformPurchased" + i.ToString (), "NO") == "YES") {
				UniformBUyBtns [i].transform.GetChild (0).GetComponent<Text> ().text = "Purchased";
				UniformBUyBtns [i].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				UniformBUyBtns [i].transform.GetChild (1).gameObject.SetActive (false);
				UniformBUyBtns [i].transform.GetChild (2).gameObject.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Two passes. First every owned icon is labelled "Select"; then the saved 1-based SelectedIcon
	/// is turned into an array index and that button is labelled "Selected". For example,
	/// SelectedIcon 3 marks IconBuyBtns[2].
	/// </summary>
	void CheckIconPurchased(){
		for (int i = 0; i <= IconBuyBtns.Length-1; i++) {
			if (PlayerPrefs.GetString ("IconPurchased" + i.ToString (), "NO") == "YES") {
				IconBuyBtns [i].transform.GetChild (0).GetComponent<Text> ().text = "Select";
				IconBuyBtns [i].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
				IconBuyBtns [i].transform.GetChild (1).gameObject.SetActive (false);
				IconBuyBtns [i].transform.GetChild (2).gameObject.SetActive (false);
			}
		}
		// Defaults to 0 when no icon has ever been chosen, and then the second pass is skipped.
		int id = PlayerPrefs.GetInt ("SelectedIcon", 0);
		if(id > 0){
			IconBuyBtns [id-1].transform.GetChild (0).GetComponent<Text> ().text = "Selected";
			IconBuyBtns [id-1].transform.GetChild (0).transform.localPosition = new Vector3 (0, 0, 0);
			IconBuyBtns [id-1].transform.GetChild (1).gameObject.SetActive (false);
			IconBuyBtns [id-1].transform.GetChild (2).gameObject.SetActive (false);
		}
	}
	/// <summary>
	/// Labels every owned stadium "Select", moves its x to 0 with y kept, and hides its child. Only
	/// owned stadiums are changed; the "StadiumSelected" keys are not read here.
	/// </summary>
	void CheckForStadiumPurchase(){
		for (int i = 0; i <= StadiumBuyText.Length-1; i++) {
			if (PlayerPrefs.GetString ("StadiumPurchased" + i.ToString (), "NO") == "YES") {
				StadiumBuyText [i].text = "Select";
				StadiumBuyText [i].transform.localPosition = new Vector3 (0, StadiumBuyText [i].transform.localPosition.y, 0);
				StadiumBuyText [i].transform.GetChild (0).gameObject.SetActive (false);
			}
		}
	}

}
