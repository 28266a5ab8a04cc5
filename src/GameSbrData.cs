/*
 * Holds the game's shared settings as static fields: store and social links, name-list and SBR
 * file locations, ad network IDs with their initialization flags, and the leaderboard ID. Awake
 * fills in default ad IDs, passes the Chartboost app ID and signature to the SDK settings, and
 * picks the leaderboard ID from isProVersion. If a saved PlayerPrefs flag marks the SBR step as
 * finished, SelectAdsFromCombo then copies IDs saved in PlayerPrefs over those defaults and asks
 * AdManager to initialize ads. Every caller shares these statics, so code that reads them before
 * Awake sees only the field initializers.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameSbrData : MonoBehaviour
{
	public static bool isProVersion;
	public static string unityAdID;
	public static string SBR = "25";
	
	public static string serverUrl1 = "https://files.example/sbr/1stSBR.plist";
	public static string serverUrl2 = "https://files.example/sbr/2ndSBR.plist";
	public static string serverUrl3 = "https://files.example/sbr/3rdSBR.plist";
	
	public static string APP_STORE_ID = "com.penaltyshootout.soccergames.fifaworldcup2018";
	public static string AndroidUrlFormat = "http://play.google.com/store/apps/details?id=";
	private static string OldIOsAppStoreURLFormat = "itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=";
	private static string iOSAppStoreURLFormat1 = "itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=";
	private static string iOSAppStoreURLFormat2 = "&onlyLatestVersion=true&pageNumber=0&sortOrdering=1&type=Purple+Software";
	
	public static string AmericanBoys = "https://files.example/names/AmericanBoys.plist";
	public static string AmericanGirls = "https://files.example/names/AmericanGirls.plist";
	public static string ChineseBoys = "https://files.example/names/ChineseBoys.plist";
	public static string ChineseGirls = "https://files.example/names/ChineseGirls.plist";
	public static string IndianBoys = "https://files.example/names/IndianBoys.plist";
	public static string IndianGirls = "https://files.example/names/IndianGirls.plist";
	public static string MuslimBoys = "https://files.example/names/MuslimBoys.plist";
	public static string MuslimGirls = "https://files.example/names/MuslimGirls.plist";
	public static string BollywoodBoys = "https://files.example/names/BollywoodBoys.plist";
	public static string BollywoodGirls = "https://files.example/names/BollywoodGirls.plist";
	public static string ChineseHero = "https://files.example/names/ChineseHero.plist";
	public static string ChineseHeroins = "https://files.example/names/ChineseHeroins.plist";
	public static string HollywoodBoys = "https://files.example/names/HollywoodBoys.plist";
	public static string HollywoodGirls = "https://files.example/names/HollywoodGirls.plist";
	public static string SportsBoys = "https://files.example/names/SportsBoys.plist";
	public static string SportsGirls = "https://files.example/names/SportsGirls.plist";
	public static string facebook_url = "https://social.example/gamemaker";
	public static string MultiplayerFb_URL = "https://social.example/penalty-shootout-page";
	public static string facebook_app_url = "https://social.example/penalty-shootout-page";
	
	
#region Ad Variables	
	/// <summary>
	/// Maps short network keys to an int, all starting at 0. Unlike the statics around it, this is
	/// an instance field, so callers need a GameSbrData object, such as Instance, to read it.
	/// </summary>
	public Dictionary<string, int>  adsToUse = new Dictionary<string, int> { { "CB", 0}, { "AL", 0 }, { "AM", 0 }, { "SA", 0 },
		{ "UV", 0}, {"LB",0}, {"SS",0}};
	
	public static string Adcol_ID;
	public static string Adcol_zoneID;
	public static string AL_ID;
	public static string CB_ID;
	public static string CB_SIG;
	public static string revmob_ID;
	public static string vungle_ID;
	public static string startapp_ID;
	public static string playheaven_ID;
	public static string playheaven_SEC;
	public static string Tapjoy_ID;
	public static string HazAp_ID;
	public static string Admob_ID;
	public static string AdmobBanner_ID;
	
	/// <summary>
	/// All of these start false, and nothing in this class changes them.
	/// </summary>
	public static bool AdsIntialized = false;
	public static bool cbIntialized = false;
	public static bool ApplovinIntialized = false;
	public static bool RevmobIntialized = false;
	public static bool UAIntialized = false;
	public static bool AdcolonyIntialized = false;
	public static bool vungleinitialized = false;
	public static bool startappinitialized = false;
	public static bool playheaveninitialized = false;
	public static bool admobIntialized = false;
#endregion	
#region LeaderBoard IDs	
	public static string leaderBoardID;

#endregion
	public static bool RateLater = false;
	public static bool isinitialized = false;
	
	public static string packageURL;
	
	private static string[] ver = null;
	private static GameSbrData instance ;
	public static bool rateAfterNo = false;
	
	/// <summary>
	/// On first access this finds a GameSbrData in the loaded scenes and caches it. If none exists
	/// it returns null and searches again on the next access.
	/// </summary>
	public static GameSbrData Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType(typeof(GameSbrData)) as GameSbrData;
			}
			return instance;
		}
	}
	
	/// <summary>
	/// Reads the major OS version from SystemInfo.operatingSystem by removing the "iPhone OS" or
	/// "Mac OS X " prefix, splitting on dots and parsing the first piece. For example, "iPhone OS
	/// 11.2.1" leaves " 11", which parses to 11. Any other platform returns -1, and a first piece
	/// that fails to parse returns 0, because TryParse sets its output to 0 on failure.
	/// </summary>
	public static float iOSVersion {
		get {
			float operatingSystemVersion = -1;
			string osName = string.Empty;
			
			if (SystemInfo.operatingSystem.Contains ("iPhone")) {
				osName = (SystemInfo.operatingSystem.Replace ("iPhone OS",string.Empty));
				ver = osName.Split(new string[]{"."},System.StringSplitOptions.None);
				float.TryParse (ver[0], out operatingSystemVersion);
			}
			else if (SystemInfo.operatingSystem.Contains ("Mac")) {
				osName = (SystemInfo.operatingSystem.Replace ("Mac OS X ",string.Empty));
				ver = osName.Split(new string[]{"."},System.StringSplitOptions.None);
				float.TryParse (ver[0], out operatingSystemVersion);
			}
			return operatingSystemVersion;
		}
	}
	
	void Awake()
	{
		Debug.Log ("__________GamData start");
		
		// Builds the store page link by appending APP_STORE_ID to the Android link prefix.
		packageURL = AndroidUrlFormat + APP_STORE_ID;
		
		Admob_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
		AdmobBanner_ID = "YOUR_ADMOB_BANNER_ID";
		
		//unity ad
		unityAdID = "YOUR_UNITY_ADS_GAME_ID";
		
		AL_ID = "YOUR_APPLOVIN_SDK_KEY";
		
		CB_ID = "YOUR_CHARTBOOST_APP_ID";
		CB_SIG= "YOUR_CHARTBOOST_APP_SIGNATURE";

		// The SDK gets the CB_ID and CB_SIG values set just above. SelectAdsFromCombo may later
		// replace these two fields but does not call these setters again.
		ChartboostSDK.CBSettings.Instance.SetAndroidAppId(CB_ID);
		ChartboostSDK.CBSettings.Instance.SetAndroidAppSecret(CB_SIG);

		
		// isProVersion is read at this point, so it has to be set before this Awake runs for the
		// pro leaderboard to be chosen.
		if (isProVersion) {
			leaderBoardID = "com.gamemaker.snipersurvivalpro.LB";
		} else {
			leaderBoardID = "com.gamemaker.snipersurvival.LB";
		}

		//check if sbr is finished
		if(PlayerPrefs.GetInt(SharedPreferences.didSBRFinish) == 1)
			SelectAdsFromCombo();
		Debug.Log("__________GamData end");
	}
	

	/// <summary>
	/// Copies ad IDs and share links saved in PlayerPrefs over the current static values, then
	/// starts ad initialization. The two links are replaced only when their saved value is
	/// non-empty.
	/// </summary>
	public static void SelectAdsFromCombo()
	{
		if(PlayerPrefs.GetString("custom_popup_url",string.Empty)!=string.Empty)
		{
			facebook_url = PlayerPrefs.GetString("custom_popup_url",string.Empty);
		}

		if(PlayerPrefs.GetString("fbsharepage",string.Empty)!=string.Empty)
		{
			MultiplayerFb_URL = PlayerPrefs.GetString("fbsharepage",string.Empty);
		}
		
		
		
		Debug.Log("In selected ad for combo");
		
		if(PlayerPrefs.GetString("AL_ID") != null)
			AL_ID = PlayerPrefs.GetString("AL_ID");
		
		if(PlayerPrefs.GetString("Vungle_ID") != null)
		{
			vungle_ID = PlayerPrefs.GetString("Vungle_ID");
		}
		
		// Each paired value, such as ID with signature, ID with secret, or app with zone, is
		// copied under one shared condition, so both halves of a pair change together.
		if(PlayerPrefs.GetString("CB_ID") != null && PlayerPrefs.GetString("CB_SIG") != null)
		{
			CB_ID = PlayerPrefs.GetString("CB_ID");
			CB_SIG = PlayerPrefs.GetString("CB_SIG");
		}
		
		if(PlayerPrefs.GetString("PH_ID") != null && PlayerPrefs.GetString("PH_SEC") != null)
		{
			playheaven_ID = PlayerPrefs.GetString("PH_ID");
			playheaven_SEC = PlayerPrefs.GetString("PH_SEC");
		}	
		
		if(PlayerPrefs.GetString("UnityAds_ID") != null)
		{
			unityAdID = PlayerPrefs.GetString("UnityAds_ID");
		}
		
		if(PlayerPrefs.GetString("Adcol_ID") != null && PlayerPrefs.GetString ("Adcol_zoneID") != null)
		{
			Adcol_ID = PlayerPrefs.GetString("Adcol_ID");
			Adcol_zoneID = PlayerPrefs.GetString("Adcol_zoneID");
		}
		if(PlayerPrefs.GetString("Startapp_App_ID") != null)
		{
			startapp_ID = PlayerPrefs.GetString("Startapp_App_ID");
		}
		
		if(PlayerPrefs.GetString("Admob_ID_ad") != null)
			Admob_ID = PlayerPrefs.GetString("Admob_ID_ad");
		if(PlayerPrefs.GetString("Admob_ID_banner") != null)
			AdmobBanner_ID = PlayerPrefs.GetString("Admob_ID_banner");
		
		//HeyZap and Tapjoy
		if(PlayerPrefs.GetString("Heyzap_ID") != null)
			HazAp_ID = PlayerPrefs.GetString("Heyzap_ID");		
		if(PlayerPrefs.GetString("Tapjoy_ID") != null)
			Tapjoy_ID = PlayerPrefs.GetString("Tapjoy_ID");
		
		// InitAds runs, and isinitialized becomes true, only when an AdManager instance exists.
		// Otherwise the IDs are updated but ads are not started and isinitialized keeps its
		// current value.
		if(AdManager.instance)
		{
			AdManager.instance.InitAds();
			GameSbrData.isinitialized = true;
		}
	}
	
}
