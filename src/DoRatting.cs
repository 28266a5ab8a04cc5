/*
 * Fetches a remote property-list style configuration and stores ad network settings in
 * PlayerPrefs. Start, gated by the static canRunSBR, begins at GameSbrData.serverUrl1;
 * startRatting moves on to serverUrl2 and serverUrl3 when a request errors, and goes to
 * SetDefaultAds after the third failure. A successful first reply is parsed by manipulateXMLString
 * to find the URL stored under GameSbrData.SBR, and that second reply is parsed the same way. Its
 * values are written to PlayerPrefs and ranked into five ad slots by getAdsInformation and
 * setAdsOrder, and then GameSbrData.SelectAdsFromCombo is called. The PlayerPrefs flag
 * didSBRFinish, set by setAdsOrder, is what SetDefaultAds checks before writing its fallback
 * values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DoRatting : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares it; setAdsOrder clears it, after which Start on any later
	/// instance in the same run skips the fetch, though StartRatting can still be called directly.
	/// </summary>
	public static bool canRunSBR = true;
	/// <summary>
	/// Tracks which server is being tried: 1 to 3 for serverUrl1 to serverUrl3, and 4 once all
	/// three have failed.
	/// </summary>
	private int optionCounter;
	private WWW www;
	private Dictionary<string,string> ratingDictionary = new Dictionary<string, string> ();
	private Dictionary<string,string> ratingDictionary2 = new Dictionary<string, string>();

	public void Awake(){
		
	}

	void Start(){
		if (canRunSBR) {
			StartRatting ();
		}
	}

	public void StartRatting()
	{
		// Reset to 1 so that calling StartRatting again retries all three servers starting from
		// the first.
		optionCounter = 1;
		StartCoroutine(startRatting(GameSbrData.serverUrl1));
	}

	/// <summary>
	/// Fallback slot order is CB, AL, LB, UV, LBV, which is not the CB, AL, UV, LB, LBV precedence
	/// used by getAdsInformation; every network is enabled with value 1, and didSBRFail marks that
	/// this path wrote the values.
	/// </summary>
	IEnumerator SetDefaultAds(){
			yield return new WaitForSeconds(5.0f);
			// The flag is read after the 5-second wait, not when the coroutine starts, so a finish
			// recorded during the wait or by an earlier run leaves every stored value unchanged.
			if(PlayerPrefs.GetInt(SharedPreferences.didSBRFinish,0)!=1){
				PlayerPrefs.SetInt(SharedPreferences.CBEnabled,1);
				PlayerPrefs.SetInt(SharedPreferences.ALEnabled,1);
				PlayerPrefs.SetInt(SharedPreferences.LBEnabled,1);
				PlayerPrefs.SetInt(SharedPreferences.UVEnabled,1);
				PlayerPrefs.SetInt(SharedPreferences.LBVEnabled,1);

				PlayerPrefs.SetString(SharedPreferences.adOneID,"CB");
				PlayerPrefs.SetString(SharedPreferences.adTwoID,"AL");
				PlayerPrefs.SetString(SharedPreferences.adThreeID,"LB");
				PlayerPrefs.SetString(SharedPreferences.adFourID,"UV");
				PlayerPrefs.SetString(SharedPreferences.adFiveID,"LBV");

				PlayerPrefs.SetInt(SharedPreferences.videoAdCounter,5);
				PlayerPrefs.SetInt(SharedPreferences.StaticAdCounter,1);

				PlayerPrefs.SetInt(SharedPreferences.didSBRFail,1);
			}
	}

	IEnumerator startRatting(string url)
	{
		www = new WWW(url);
		yield return www;

		if (string.IsNullOrEmpty(www.error))
		{
			StartCoroutine(startRattingToSelectedSBR(www));
		}
		else
		{
			// Example: serverUrl1 fails, so the counter becomes 2 and serverUrl2 is tried in a new
			// coroutine; if serverUrl2 and serverUrl3 fail as well, the counter reaches 4 and the
			// defaults are used.
			optionCounter++;
			if(optionCounter == 2)
			{
				StartCoroutine( startRatting(GameSbrData.serverUrl2) );


			}
			else if(optionCounter == 3)
			{
				StartCoroutine( startRatting(GameSbrData.serverUrl3) );

			} else {

				// set default ads
				StartCoroutine(SetDefaultAds());


			}
		}
	}

	IEnumerator startRattingToSelectedSBR(WWW www)
	{
		// The first reply only needs the key GameSbrData.SBR, whose value is the address of the
		// full configuration fetched next.
		ratingDictionary = manipulateXMLString (www.text);

		// A first reply with no entry under GameSbrData.SBR falls to the defaults, as a failed
		// second request does.
		if(!ratingDictionary.ContainsKey(GameSbrData.SBR))
		{
			StartCoroutine(SetDefaultAds());
			yield break;
		}
		string url = ratingDictionary [GameSbrData.SBR];

		// The stored value is used unchanged as the second request's address.
		WWW wwwFinal = new WWW(url);
		yield return wwwFinal;

		// A failed second request writes the defaults, which SetDefaultAds skips once an earlier
		// run has saved downloaded values.
		if (string.IsNullOrEmpty(wwwFinal.error))
		{
			// From here on, every key read below must exist in the reply and each value passed to
			// int.Parse must be a whole number; otherwise the indexer or int.Parse throws and the
			// coroutine stops, keeping only the values saved before that point.
			ratingDictionary2 = manipulateXMLString (wwwFinal.text);

			//Save ads ID
			PlayerPrefs.SetString("AL_ID", ratingDictionary2["AL_ID"]);
			PlayerPrefs.SetString("Vungle_ID", ratingDictionary2["Vungle_ID"]);
			PlayerPrefs.SetString("CB_ID", ratingDictionary2["CB_ID"]);
			PlayerPrefs.SetString("CB_SIG", ratingDictionary2["CB_SIG"]);
			PlayerPrefs.SetString("PH_ID", ratingDictionary2["PH_ID"]);
			PlayerPrefs.SetString("PH_SEC", ratingDictionary2["PH_SEC"]);
			PlayerPrefs.SetString("UnityAds_ID", ratingDictionary2["UnityAds_ID"]);
			PlayerPrefs.SetString("Adcol_ID", ratingDictionary2["Adcol_ID"]);
			PlayerPrefs.SetString("Adcol_zoneID", ratingDictionary2["Adcol_zoneID"]);
			PlayerPrefs.SetString("Startapp_App_ID", ratingDictionary2["Startapp_App_ID"]);
			PlayerPrefs.SetString("Startapp_Dev_ID", ratingDictionary2["Startapp_Dev_ID"]);
			PlayerPrefs.SetString("Admob_ID_ad", ratingDictionary2["Admob_ID_ad"]);
			PlayerPrefs.SetString("Admob_ID_banner", ratingDictionary2["Admob_ID_banner"]);
			PlayerPrefs.SetString("Heyzap_ID", ratingDictionary2["Heyzap_ID"]);
			PlayerPrefs.SetString("Tapjoy_ID", ratingDictionary2["Tapjoy_ID"]);
			//====End of ADS ids========

			// save it into individual variable for use
			PlayerPrefs.SetString("Ratgun", ratingDictionary2["Ratgun"]);
			PlayerPrefs.SetString("RatMgun", ratingDictionary2["RatMgun"]);
			PlayerPrefs.SetString("ShowNormalAds", ratingDictionary2["ShowNormalAds"]);
			PlayerPrefs.SetString("CanShowB4Rev", ratingDictionary2["CanShowB4Rev"]);
			PlayerPrefs.SetString("ShowHeyzap", ratingDictionary2["ShowHeyzap"]);
			PlayerPrefs.SetString("ShowTapjoy", ratingDictionary2["ShowTapjoy"]);
			PlayerPrefs.SetString("ShowThreeAds", ratingDictionary2["ShowThreeAds"]);
			PlayerPrefs.SetString("ShowTwoAds", ratingDictionary2["ShowTwoAds"]);
			PlayerPrefs.SetString("ShowOneAds", ratingDictionary2["ShowOneAds"]);
			PlayerPrefs.SetString("ShowApplovin", ratingDictionary2["ShowApplovin"]);
			PlayerPrefs.SetString("CanRate_", ratingDictionary2["CanRate_"]);
			PlayerPrefs.SetString("CanShowFreeGame", ratingDictionary2["CanShowFreeGame"]);
			PlayerPrefs.SetString("mulplalive", ratingDictionary2["mulplalive"]);
			PlayerPrefs.SetString("fbsharepage", ratingDictionary2["fbsharepage"]);
			PlayerPrefs.SetString("fbnormalmsg", ratingDictionary2["fbnormalmsg"]);
			PlayerPrefs.SetInt("fbcounter", int.Parse(ratingDictionary2["fbcounter"]));
			PlayerPrefs.SetInt("fbsharehintdays", int.Parse(ratingDictionary2["fbsharehintdays"]));
			PlayerPrefs.SetInt("fb4fail", int.Parse(ratingDictionary2["fb4fail"]));
			PlayerPrefs.SetString("MiniGameUrl1", ratingDictionary2["MiniGameUrl1"]);
			PlayerPrefs.SetString("MiniGameIsLive1", ratingDictionary2["MiniGameIsLive1"]);
			PlayerPrefs.SetString("MiniGameUrl2", ratingDictionary2["MiniGameUrl2"]);
			PlayerPrefs.SetString("MiniGameIsLive2", ratingDictionary2["MiniGameIsLive2"]);
			PlayerPrefs.SetString("MiniGameUrl3", ratingDictionary2["MiniGameUrl3"]);
			PlayerPrefs.SetString("MiniGameIsLive3", ratingDictionary2["MiniGameIsLive3"]);
			PlayerPrefs.SetString("MiniGameUrl4", ratingDictionary2["MiniGameUrl4"]);
			PlayerPrefs.SetString("MiniGameIsLive4", ratingDictionary2["MiniGameIsLive4"]);
			PlayerPrefs.SetString("MiniGameUrl5", ratingDictionary2["MiniGameUrl5"]);
			PlayerPrefs.SetString("MiniGameIsLive5", ratingDictionary2["MiniGameIsLive5"]);
			PlayerPrefs.SetString("MiniGameUrl6", ratingDictionary2["MiniGameUrl6"]);
			PlayerPrefs.SetString("MiniGameIsLive6", ratingDictionary2["MiniGameIsLive6"]);
			PlayerPrefs.SetString("MiniGameUrl7", ratingDictionary2["MiniGameUrl7"]);
			PlayerPrefs.SetString("MiniGameIsLive7", ratingDictionary2["MiniGameIsLive7"]);
			PlayerPrefs.SetString("MiniGameUrl8", ratingDictionary2["MiniGameUrl8"]);
			PlayerPrefs.SetString("MiniGameIsLive8", ratingDictionary2["MiniGameIsLive8"]);
			PlayerPrefs.SetString("custom_popup_url", ratingDictionary2["custom_popup_url"]);
			//==========

			PlayerPrefs.SetInt("StaticAdCounter", int.Parse(ratingDictionary2["StaticAdCounter"]));
			PlayerPrefs.SetInt("VideoAdCounter", int.Parse(ratingDictionary2["VideoAdCounter"]));
			PlayerPrefs.SetInt("rateCounter", int.Parse(ratingDictionary2["rateCounter"]));
			PlayerPrefs.SetInt("alertcounterafterno", int.Parse(ratingDictionary2["alertcounterafterno"]));
			// set rateAfterCounter value
			if(PlayerPrefs.GetString("RateLater")=="YES")
			{
				PlayerPrefs.SetInt("rateAfterCounter", PlayerPrefs.GetInt("alertcounterafterno") );
			} else {
				PlayerPrefs.SetInt("rateAfterCounter", PlayerPrefs.GetInt("rateCounter", 8));
			}

			// Slot ranking runs only after all the values above are saved, and its setAdsOrder
			// calls are what record didSBRFinish.
			getAdsInformation (ratingDictionary2);

			// Runs only on this success path, after slots and counters are stored; the default
			// path never calls it.
			GameSbrData.SelectAdsFromCombo ();
		}
		else
		{
			StartCoroutine(SetDefaultAds());
		}
	}

	/// <summary>
	/// Each network's value is its slot 1 to 5. Example: CB=2, AL=1 puts AL in adOneID and CB in
	/// adTwoID. A value of 0 leaves the network out of every slot and turns it off, whichever
	/// networks share it. If two networks share a slot number, only the first in CB, AL, UV, LB,
	/// LBV order gets that slot. Any value outside 0 to 5 is skipped entirely.
	/// </summary>
	bool getAdsInformation(Dictionary<string,string> dictionary)
	{
		//Set order
		int cb = int.Parse(dictionary["CB"]);
		int al = int.Parse(dictionary["AL"]);
		int uv = int.Parse(dictionary["UV"]);
		int lb = int.Parse(dictionary["LB"]);
		int lbv = int.Parse(dictionary["LBV"]);


		// Every network given 0 records an Enabled value of 0; slots 1 to 5 go in order below.
		foreach(string ad in new string[]{"CB", "AL", "UV", "LB", "LBV"})
		{
			if(int.Parse(dictionary[ad]) == 0)
				setAdsOrder(0, ad);
		}
		// If no network's value falls in 0 to 5, setAdsOrder is never called, so didSBRFinish
		// stays unset and canRunSBR stays true.
		for(int x=1; x<6; x++)
		{
			// The else-if chain gives each slot at most one network, so a network that loses a tie
			// gets no slot, and the Enabled value it had stored before is left unchanged.
			if(cb == x)
			{
				setAdsOrder(x, "CB");
			} else if(al == x) {
				setAdsOrder(x, "AL");
			}  else if(uv == x) {
				setAdsOrder(x, "UV");
			}  else if(lb == x) {
				setAdsOrder(x, "LB");
			}  else if(lbv == x) {
				setAdsOrder(x, "LBV");
			}

		}



		// The same value is also saved above under the literal key "ShowThreeAds".
		PlayerPrefs.SetString(SharedPreferences.showThreeAds, dictionary["ShowThreeAds"]);

		//set video ad counter
		PlayerPrefs.SetInt(SharedPreferences.videoAdCounter, int.Parse(dictionary["VideoAdCounter"]));

		return true;
	}

	/// <summary>
	/// Stores adName in the slot key for orders 1 to 5 and records the order itself as that
	/// network's Enabled value, so Enabled holds a slot number, or 0 for off, rather than a yes or
	/// no. Example: setAdsOrder(3, "UV") puts "UV" in adThreeID and 3 in UVEnabled. Every call,
	/// including order 0, also clears canRunSBR and sets didSBRFinish.
	/// </summary>
	void setAdsOrder(int order, string adName)
	{
		switch(order)
		{
		case 0:
			break;
		case 1:
			PlayerPrefs.SetString(SharedPreferences.adOneID, adName);
			break;
		case 2:
			PlayerPrefs.SetString(SharedPreferences.adTwoID, adName);
			break;
		case 3:
			PlayerPrefs.SetString(SharedPreferences.adThreeID, adName);
			break;
		case 4:
			PlayerPrefs.SetString(SharedPreferences.adFourID, adName);
			break;
		case 5:
			PlayerPrefs.SetString(SharedPreferences.adFiveID, adName);
			break;
		}


		// set ad's order
		if(adName == "CB")
		{
			PlayerPrefs.SetInt(SharedPreferences.CBEnabled,order);
		} else if(adName == "AL")
		{
			PlayerPrefs.SetInt(SharedPreferences.ALEnabled, order);
		} else if(adName == "UV")
		{
			PlayerPrefs.SetInt(SharedPreferences.UVEnabled, order);
		} else if(adName == "LB")
		{
			PlayerPrefs.SetInt(SharedPreferences.LBEnabled, order);
		} else if(adName == "LBV")
		{
			PlayerPrefs.SetInt(SharedPreferences.LBVEnabled, order);
		}


		canRunSBR = false;

		PlayerPrefs.SetInt(SharedPreferences.didSBRFinish,1);

	}

	/// <summary>
	/// Splits on the opening tags &lt;key&gt;, &lt;string&gt; and &lt;integer&gt; and pairs the
	/// x-th key with the x-th value by position. Example:
	/// "&lt;key&gt;CB&lt;/key&gt;&lt;integer&gt;2&lt;/integer&gt;" splits into a leading piece,
	/// "CB&lt;/key&gt;" and "2&lt;/integer&gt;", giving CB mapped to "2". Values written in any
	/// other form, such as self-closing tags, add no entry, so each key needs exactly one string or
	/// integer value, in the same order.
	/// </summary>
	Dictionary<string,string> manipulateXMLString(string xmlFile)
	{
		List<string> keysList = new List<string>();
		List<string> valueList = new List<string>();
		Dictionary<string,string> dictionary = new Dictionary<string, string>();
		string keyString = string.Empty;
		string valueString = string.Empty;

		// StringSplitOptions.None keeps empty pieces, such as the one before the first tag; they
		// contain no closing tag and are skipped.
		string [] split = xmlFile.Split(new string[]{"<key>","<string>","<integer>"}, System.StringSplitOptions.None);

		foreach(string temp in split)
		{
			// get keys
			if(temp.Contains("</key>"))
			{
				keyString = temp.Replace("</key>","");
				keyString = keyString.Trim();
				keysList.Add(keyString);
			}

			if(temp.Contains("</string>"))
			{
				// The last value's piece also carries the closing dict and plist tags, which
				// Replace would leave in place; cutting at the first "</" keeps only the text
				// before the value's own closing tag, so "xyz</string></dict></plist>" gives
				// "xyz".
				if(temp.Contains("</dict>"))
				{
					int index = temp.IndexOf("</");
					string work = temp;
					// An empty value sitting right before the closing dict tag has index 0 and is
					// kept as an empty value, so keys and values stay paired.
					if(index>=0)
					{
						work = work.Substring(0,index);
						work = work.Trim();
						valueList.Add(work);	
					}
				} else {

					valueString = temp.Replace("</string>","");
					valueString = valueString.Trim();
					valueList.Add(valueString);
				}



			} else if(temp.Contains("</integer>")) {

				if(temp.Contains("</dict>"))
				{
					int index = temp.IndexOf("</");
					string work = temp;
					if(index>=0)
					{
						work = work.Substring(0,index);
						work = work.Trim();
						valueList.Add(work);	
					}
				} else {

					valueString = temp.Replace("</integer>","");
					valueString = valueString.Trim();
					valueList.Add(valueString);

				}
			} 

		}

		// The loop is driven by the key count: a value list shorter than the key list makes
		// valueList[x] throw, a repeated key makes Dictionary.Add throw, and extra values are
		// ignored.
		for(int x=0; x<keysList.Count; x++)
		{
			dictionary.Add(keysList[x], valueList[x]);
		}

		return dictionary;

	}
}
