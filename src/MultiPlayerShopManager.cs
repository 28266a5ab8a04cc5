/*
 * Drives a shop and gun-selection menu by switching panels on and off and reading purchase flags
 * that PlayerPrefs stores as "true"/"false" strings. Start reads one-shot flags ("Shop",
 * "fromGamePlay") and clears them, so each opens the map or shop panel only once. Detail views
 * show one entry of gunDetails or gunSelectionDetail at a time, then set lock overlays from each
 * gun's "Buyed" key. Starting a match clears all twelve GunSelect keys and sets at most one of
 * them. Apart from PlayerPrefs, the only shared state is a static counter and the static _instance
 * set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class MultiPlayerShopManager : MonoBehaviour {

	/// <summary>
	/// Scroll panels of the shop; index 0 is the one resetShopMenu leaves visible, so the array
	/// must not be empty.
	/// </summary>
	public GameObject[] allScrolls;
	/// <summary>
	/// Shop detail entries indexed from 0. isGunUnlocked maps a 1-based number onto them and treats
	/// the last element as the all-guns pack. showGunDetail shows the parent of the chosen entry,
	/// and detailBackButton hides the parent of entry 0.
	/// </summary>
	public GameObject[] gunDetails;
	public GameObject[] extraCoinsToHide;
	public GameObject shopMenuPanel;
	public GameObject sideMenuScrollBar;
	public GameObject gunSlider ;
	public GameObject coinSlider;
	public GameObject loadingPanel;
	public GameObject powerUpsSlider;
	public GameObject gunSelectScreen ;
	/// <summary>
	/// Selection-screen entries; the last element is the lock overlay toggled by
	/// isGunSelectionUnlocked, and startGame takes the gun from the first active element.
	/// </summary>
	public GameObject[] gunSelectionDetail;
	public Text totalEnemyKilled;
	public Text totalfriendSaved;
	public GameObject mapWorlds;
	public GameObject[] removeAdsButton;
	public GameObject restoreButton;
	public GameObject confirmPopup;
	public GameObject specielPackOffer;
	/// <summary>
	/// Static, so the count is shared across manager instances; showGunSelectionDetail adds 1 on
	/// each call and resets it to 0 only in the one case it checks.
	/// </summary>
	private static int tempoForSecondGun = 0;
	public GameObject gunUnlockPopup;
	/// <summary>
	/// Two overlays per buyable gun in order: gun two uses 0 and 1, gun three 2 and 3, up to gun
	/// twelve at 20 and 21, so at least 22 elements are needed.
	/// </summary>
	public GameObject[] gunsLockedImages;
	public Slider musicSlider;
	public GameObject rateToGetFreeGun;
	public GameObject[] unlockAllGunButtons;
	/// <summary>
	/// Hidden in Start when CanShowB4Rev is YES.
	/// </summary>
	public GameObject[] buttonsToHide;


	/// <summary>
	/// Publishes this instance through _instance; if a scene holds a second manager, the one that
	/// wakes last replaces the first.
	/// </summary>
	private void Awake()
	{
		_instance = this;
	}

	// Use this for initialization
	void Start () {
		// Only a stored "true" hides the unlock-all-guns buttons; the default "false" leaves them
		// as the scene has them.
		if(PlayerPrefs.GetString("AllGunsBuyed","false") == "true")
		{
			hideUnlockAllGunButton();
		}
		if(PlayerPrefs.GetString("CanRate_") == "YES")
		{
		}
		

		if(PlayerPrefs.GetString("CanShowB4Rev","NO")=="YES")
		{
			for(int i=0;i<buttonsToHide.Length;i++)
			{
				buttonsToHide[i].SetActive(false);
			}
		}

        if (PlayerPrefs.GetString("CanShowB4Rev", "NO") == "YES")
        {
        }

        // Shop is a one-shot flag: it is read here and then reset to false whatever its value, so
        // the map panel opens only on the first Start after it was set.
        if (PlayerPrefs.GetString("Shop","false") == "true")
		{
			show_hide_mapWorlds(true);
			if(PlayerPrefs.GetInt("LatestunlockLevel",1) >= 9)
			{
			}
		}
		PlayerPrefs.SetString("Shop","false");
		// fromGamePlay is cleared before the shop opens, so a later Start without the flag shows
		// the normal menu.
		if(PlayerPrefs.GetString("fromGamePlay","false") == "true")
		{
			PlayerPrefs.SetString("fromGamePlay","false");
			hideAllScrolls();
			// show_hide_ShopMenu calls resetShopMenu after hideAllScrolls, so the shop reopens on
			// the first scroll.
			show_hide_ShopMenu(true);
		}
	}

	public void rateUSDirect()
	{
	    
		
	}

	public void showSpecielPackOffer()
	{
        
	}

	public void removeAds()
	{

	}

	public void restore()
	{
		Debug.LogError("restore");
	}

	public void hideRemoveAdsButton()
	{
	}

	public void hideRestoreButton()
	{
	}

	/// <summary>
	/// Hides the scrolls and side bar and shows the gun selection screen; the shop panel itself is
	/// left as it was.
	/// </summary>
	public void gunselection()
	{
		hideAllScrolls();
		show_hide_SideScrollBar(false);
		gunSelectScreen.SetActive(true);

	}

	/// <summary>
	/// Opens the shop on the power-ups slider and shows gun detail 13; since 13 lies in the range 7
	/// to 13, showGunDetail runs no lock check for it.
	/// </summary>
	public void showEnergyRefill()
	{
		hideAllScrolls();
		show_hide_SideScrollBar(true);
		show_hide_ShopMenu(true);
		powerUpsSlider.SetActive(true);
		showGunDetail(13);

	}


	public void showGunSelectionDetail(int number)
	{
		Debug.LogError("show Gun Selection Detail");
		// Example: with LatestunlockLevel at 17 and the counter at 2, opening entry 0 resets it to
		// 0; every other call, including entry 0 at lower levels, adds 1.
		if(number == 0 && (PlayerPrefs.GetInt("LatestunlockLevel",1)>16&&tempoForSecondGun==2))
		{
			tempoForSecondGun = 0;
		}
		else
		{
			tempoForSecondGun++;
		}
		for(int i=0;i<gunSelectionDetail.Length;i++)
		{
			gunSelectionDetail[i].SetActive(false);
		}
		// Only the chosen entry stays active; a number outside the array throws an
		// IndexOutOfRangeException.
		gunSelectionDetail [number].SetActive (true);
		// Entries 0 to 11 are guns 1 to 12, and the lock check takes the 1-based number, so entry
		// 6 is checked as gun 7.
		if(number < 12)
		{
			isGunSelectionUnlocked(number+1);
			if(number==6)
			{
				// The stored magazine count is divided by 200 with integer division: 450 shows 2,
				// and anything under 200 shows 0. Child 1 of entry 6 must hold a Text.
				int mgMag = PlayerPrefs.GetInt("MachineGunMagazine",0) / 200;
				(gunSelectionDetail [number].transform.GetChild (1)).GetComponent<Text>().text = "Magazine : " +mgMag;
			}
		}

		// Resets the parent's rotation to 90 degrees on Y each time before showing it.
		gunSelectionDetail[number].transform.parent.gameObject.transform.eulerAngles = new Vector3(0,90,0);
		gunSelectionDetail[number].transform.parent.gameObject.SetActive(true);
	}


	/// <summary>
	/// Gun 1 is always unlocked, and guns 2 to 12 are unlocked only when their Buyed key is exactly
	/// "true". Any other number counts as locked. The result only toggles the last
	/// gunSelectionDetail element, which is shown while the gun is locked.
	/// </summary>
	public void isGunSelectionUnlocked(int number)
	{
		bool boolUnlocked = false;
		if(number == 1)
		{
			boolUnlocked = true;
		}
		else if(number == 2)
		{
			if(PlayerPrefs.GetString("GunTwoBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 3)
		{
			if(PlayerPrefs.GetString("GunThreeBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 4)
		{
			if(PlayerPrefs.GetString("GunFourBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 5)
		{
			if(PlayerPrefs.GetString("GunFiveBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 6)
		{
			if(PlayerPrefs.GetString("GunSixBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 7)
		{
			if(PlayerPrefs.GetString("GunSevenBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 8)
		{
			if(PlayerPrefs.GetString("GunEightBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 9)
		{
			if(PlayerPrefs.GetString("GunNineBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 10)
		{
			if(PlayerPrefs.GetString("GunTenBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 11)
		{
			if(PlayerPrefs.GetString("GunElevenBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 12)
		{
			if(PlayerPrefs.GetString("GunTwelveBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		if(boolUnlocked)
		{
			gunSelectionDetail[gunSelectionDetail.Length-1].SetActive(false);

		}
		else
		{

			gunSelectionDetail[gunSelectionDetail.Length-1].SetActive(true);
		}
	}

	/// <summary>
	/// Leaves only the first scroll visible.
	/// </summary>
	public void resetShopMenu()
	{
		for(int i=0;i<allScrolls.Length;i++)
		{
			allScrolls[i].SetActive(false);
		}
		allScrolls [0].SetActive (true);
	}

	public void hideAllScrolls()
	{
		for(int i=0;i<allScrolls.Length;i++)
		{
			allScrolls[i].SetActive(false);
		}
	}


	public void show_hide_mapWorlds(bool state)
	{
		mapWorlds.SetActive(state);
	}

	/// <summary>
	/// Also called with false, as startGame does; the scroll reset and lock images still run then,
	/// and the new-gun popup can still appear.
	/// </summary>
	public void show_hide_ShopMenu(bool state)
	{
		resetShopMenu ();
		showLockedImages ();
		show_hide_SideScrollBar (state);
		shopMenuPanel.SetActive(state);
		// NewGunIsUnlocked is consumed here: any nonzero value shows the popup once and is then
		// reset to 0.
		if(PlayerPrefs.GetInt("NewGunIsUnlocked",0)!=0 )
		{
			gunUnlockPopup.SetActive(true);
			PlayerPrefs.SetInt("NewGunIsUnlocked",0);
		}
	}

	public void show_hide_SideScrollBar(bool state)
	{
		sideMenuScrollBar.SetActive(state);
	}

	/// <summary>
	/// All overlays are turned on first, then each bought gun turns off its pair, so a gun that was
	/// not bought keeps both overlays visible.
	/// </summary>
	public void showLockedImages()
	{
		for(int i=0;i<gunsLockedImages.Length;i++)
		{
			gunsLockedImages[i].SetActive(true);
		}
		if(PlayerPrefs.GetString("GunTwoBuyed") == "true")
		{
			gunsLockedImages[0].SetActive(false);
			gunsLockedImages[1].SetActive(false);
		}
		if(PlayerPrefs.GetString("GunThreeBuyed") == "true")
		{
			gunsLockedImages[2].SetActive(false);
			gunsLockedImages[3].SetActive(false);
		}
		if(PlayerPrefs.GetString("GunFourBuyed") == "true")
		{
			gunsLockedImages[4].SetActive(false);
			gunsLockedImages[5].SetActive(false);
		}
		if(PlayerPrefs.GetString("GunFiveBuyed") == "true")
		{
			gunsLockedImages[6].SetActive(false);
			gunsLockedImages[7].SetActive(false);
		}
		if(PlayerPrefs.GetString("GunSixBuyed") == "true")
		{
			gunsLockedImages[8].SetActive(false);
			gunsLockedImages[9].SetActive(false);
		}
		if(PlayerPrefs.GetString("GunSevenBuyed") == "true")
		{
			gunsLockedImages[10].SetActive(false);
			gunsLockedImages[11].SetActive(false);
		}
		

		if(PlayerPrefs.GetString("GunEightBuyed") == "true")
		{
			gunsLockedImages[12].SetActive(false);
			gunsLockedImages[13].SetActive(false);
			
		}
		if(PlayerPrefs.GetString("GunNineBuyed") == "true")
		{
			gunsLockedImages[14].SetActive(false);
			gunsLockedImages[15].SetActive(false);
				
		}
		if(PlayerPrefs.GetString("GunTenBuyed") == "true")
		{
			gunsLockedImages[16].SetActive(false);
			gunsLockedImages[17].SetActive(false);
		}
		if(PlayerPrefs.GetString("GunElevenBuyed") == "true")
		{
			gunsLockedImages[18].SetActive(false);
			gunsLockedImages[19].SetActive(false);
		}

		if(PlayerPrefs.GetString("GunTwelveBuyed") == "true")
		{
			gunsLockedImages[20].SetActive(false);
			gunsLockedImages[21].SetActive(false);
		}
	}

	/// <summary>
	/// Each slider method hides every scroll before activating its own slider, so that slider is
	/// the only visible scroll if it is one of allScrolls.
	/// </summary>
	public void activeGunSlider()
	{
		hideAllScrolls ();
		gunSlider.SetActive(true);
	}

	public void activeCoinSlider()
	{
		hideAllScrolls ();
		coinSlider.SetActive(true);

	}

	public void activePowerUpsSlider()
	{
		hideAllScrolls();
		powerUpsSlider.SetActive(true);
	}

	/// <summary>
	/// Closes the detail view by hiding the parent of entry 0.
	/// </summary>
	public void detailBackButton()
	{
		gunDetails[0].transform.parent.gameObject.SetActive(false);
	}

	public void showGunDetail(int number)
	{
		Debug.LogError("showGunDetail");
		
		for(int i=0;i<gunDetails.Length;i++)
		{
			gunDetails[i].SetActive(false);
		}
		gunDetails [number].SetActive (true);


		// Entries 0 to 6 and from 14 up get a lock check, and 7 to 13 are shown without one.
		// Example: entry 14 is checked as number 15, which reads GunEightBuyed.
		if(number < 7 || number >=14)
		{
			isGunUnlocked(number+1);

			
			if(number==6)
			{
				int mgMag = PlayerPrefs.GetInt("MachineGunMagazine",0) / 200;
				(gunDetails [number].transform.GetChild (1)).GetComponent<Text>().text = "Magazine : " +mgMag;
			}
		}
		gunDetails[number].transform.parent.gameObject.transform.eulerAngles = new Vector3(0,90,0);
		gunDetails[number].transform.parent.gameObject.SetActive(true);
	}

	/// <summary>
	/// number is 1-based: 1 to 7 map to guns one to seven, 15 to 19 map to guns eight to twelve,
	/// and 20 maps to the AllGunsBuyed flag. Every other number, including 8 to 14 and anything
	/// above 20, counts as locked.
	/// </summary>
	public void isGunUnlocked(int number)
	{
		bool boolUnlocked = false;
		if(number == 1)
		{
			boolUnlocked = true;
		}
		else if(number == 2)
		{
			if(PlayerPrefs.GetString("GunTwoBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 3)
		{
			if(PlayerPrefs.GetString("GunThreeBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 4)
		{
			if(PlayerPrefs.GetString("GunFourBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 5)
		{
			if(PlayerPrefs.GetString("GunFiveBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 6)
		{
			if(PlayerPrefs.GetString("GunSixBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 7)
		{
			if(PlayerPrefs.GetString("GunSevenBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}

		else if(number == 15)
		{
			if(PlayerPrefs.GetString("GunEightBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 16)
		{
			if(PlayerPrefs.GetString("GunNineBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 17)
		{
			if(PlayerPrefs.GetString("GunTenBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 18)
		{
			if(PlayerPrefs.GetString("GunElevenBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 19)
		{
			if(PlayerPrefs.GetString("GunTwelveBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		else if(number == 20)
		{
			
			if(PlayerPrefs.GetString("AllGunsBuyed") == "true")
			{
				boolUnlocked = true;
			}
		}
		if(boolUnlocked)
		{
			// When unlocked, child 0 of the entry is hidden; number 2 also hides children 1 and
			// 14, so that entry needs at least 15 children.
			gunDetails[number-1].transform.GetChild(0).gameObject.SetActive(false);
			if(number == 2)
			{
				gunDetails[number-1].transform.GetChild(1).gameObject.SetActive(false);
				gunDetails[number-1].transform.GetChild(14).gameObject.SetActive(false);
			}
		}
		else
		{
			gunDetails[number-1].transform.GetChild(0).gameObject.SetActive(true);
			// The last entry, the all-guns pack, stays shown when it is the one opened.
			if(number < gunDetails.Length)
				gunDetails[gunDetails.Length-1].SetActive(false);
		}
	}

	/// <summary>
	/// Closing the shop runs before the selection is read; it does not touch gunSelectionDetail, so
	/// the active entry can still be found.
	/// </summary>
	public void startGame()
	{
        show_hide_ShopMenu(false);
      
        PlayerPrefs.SetString("SpecielGun", "false");
		int gunno =0;
		// The first active entry gives the gun as its index plus 1. With none active, gunno stays
		// 0, SpecielGun stays false and no GunSelect key becomes true.
		for(int i=0;i<gunSelectionDetail.Length;i++)
		{
			if(gunSelectionDetail[i].activeSelf)
			{
				gunno = i+1;
				break;
			}
		}

		// Empties Unity's AssetBundle cache before the match.
		Caching.CleanCache ();
		PlayerPrefs.SetString("GunSelectOne","false");
		PlayerPrefs.SetString("GunSelectTwo","false");
		PlayerPrefs.SetString("GunSelectThree","false");
		PlayerPrefs.SetString("GunSelectFour","false");
		PlayerPrefs.SetString("GunSelectFive","false");
		PlayerPrefs.SetString("GunSelectSix","false");
		PlayerPrefs.SetString("GunSelectSeven","false");
		PlayerPrefs.SetString("GunSelectEight","false");
		PlayerPrefs.SetString("GunSelectNine","false");
		PlayerPrefs.SetString("GunSelectTen","false");
		PlayerPrefs.SetString("GunSelectEleven","false");
		PlayerPrefs.SetString("GunSelectTwelve","false");


		// Guns 8 and up set SpecielGun. Example: gunno 9 sets both SpecielGun and GunSelectNine to
		// true, while a gunno above 12 sets SpecielGun with no GunSelect key.
		if(gunno >= 8)
		{
			PlayerPrefs.SetString("SpecielGun", "true");
		}

		switch(gunno)
		{
		case 1:
			PlayerPrefs.SetString("GunSelectOne","true");
			break;
		case 2:
			PlayerPrefs.SetString("GunSelectTwo","true");
			break;
		case 3:
			PlayerPrefs.SetString("GunSelectThree","true");
			break;
		case 4:
			PlayerPrefs.SetString("GunSelectFour","true");
			break;
		case 5:
			PlayerPrefs.SetString("GunSelectFive","true");
			break;
		case 6:
			PlayerPrefs.SetString("GunSelectSix","true");
			break;
		case 7:
			PlayerPrefs.SetString("GunSelectSeven","true");
			break;
		case 8:
			PlayerPrefs.SetString("GunSelectEight","true");
			break;
		case 9:
			PlayerPrefs.SetString("GunSelectNine","true");
			break;
		case 10:
			PlayerPrefs.SetString("GunSelectTen","true");
			break;
		case 11:
			PlayerPrefs.SetString("GunSelectEleven","true");
			break;
		case 12:
			PlayerPrefs.SetString("GunSelectTwelve","true");
			break;
		}
	}

	/// <summary>
	/// Same reset as startGame but without reading the selection screen: all twelve keys are
	/// cleared and then GunSelectSeven is set, so it starts with gun seven and SpecielGun false.
	/// </summary>
	public void startGame_MG()
	{
		show_hide_ShopMenu(false);
		PlayerPrefs.SetString("SpecielGun", "false");
		Caching.CleanCache ();
		PlayerPrefs.SetString("GunSelectOne","false");
		PlayerPrefs.SetString("GunSelectTwo","false");
		PlayerPrefs.SetString("GunSelectThree","false");
		PlayerPrefs.SetString("GunSelectFour","false");
		PlayerPrefs.SetString("GunSelectFive","false");
		PlayerPrefs.SetString("GunSelectSix","false");
		PlayerPrefs.SetString("GunSelectSeven","false");
		PlayerPrefs.SetString("GunSelectEight","false");
		PlayerPrefs.SetString("GunSelectNine","false");
		PlayerPrefs.SetString("GunSelectTen","false");
		PlayerPrefs.SetString("GunSelectEleven","false");
		PlayerPrefs.SetString("GunSelectTwelve","false");
		PlayerPrefs.SetString("GunSelectSeven","true");
	}

	/// <summary>
	/// Waits 2.5 s of scaled time, then hides the confirm popup and collapses its scale to zero, so
	/// showing the popup again also needs its scale restored.
	/// </summary>
	IEnumerator hideConfirmText()
	{
		yield return new WaitForSeconds(2.5f);
		confirmPopup.SetActive(false);
		confirmPopup.GetComponent<RectTransform>().localScale = new Vector3(0,0,0);
	}

	public void onFreeCoins()
	{
		
	}

	public void unlockAll()
	{
		if(PlayerPrefs.GetString("EveryThingUnlocked","false") == "false")
		{
			
			
		}
	}

	public void hideUnlockAllButton()
	{
	}

	public void hideUnlockAllGunButton()
	{
		for(int i=0; i<unlockAllGunButtons.Length; i++)
		{
			unlockAllGunButtons[i].SetActive(false);
		}
	}

	/// <summary>
	/// Clears only GunSelectEight to Twelve, sets the one that matches number 8 to 12, then loads
	/// the demo scene. Any other number leaves all five false, and keys One to Seven keep their
	/// values.
	/// </summary>
	public void tryDemoScene(int number)
	{
		PlayerPrefs.SetString("GunSelectEight","false");
		PlayerPrefs.SetString("GunSelectNine","false");
		PlayerPrefs.SetString("GunSelectTen","false");
		PlayerPrefs.SetString("GunSelectEleven","false");
		PlayerPrefs.SetString("GunSelectTwelve","false");
		switch(number)
		{
		case 8:
			PlayerPrefs.SetString("GunSelectEight","true");
			break;
		case 9:
			PlayerPrefs.SetString("GunSelectNine","true");
			break;
		case 10:
			PlayerPrefs.SetString("GunSelectTen","true");
			break;
		case 11:
			PlayerPrefs.SetString("GunSelectEleven","true");
			break;
		case 12:
			PlayerPrefs.SetString("GunSelectTwelve","true");
			break;
		}
		// The scene named "demo" has to be in the build settings for this load to succeed.
		Application.LoadLevel("demo");

	}

	/// <summary>
	/// Set in Awake; it stays null until a manager has woken.
	/// </summary>
	public static MultiPlayerShopManager _instance = null;

}
