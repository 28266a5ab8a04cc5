using UnityEngine;

/// <summary>
/// Shows the game's ads through the networks in the order DoRatting saved (adOneID..adFiveID, a
/// network whose Enabled value is 0 is left out). Interstitials show once every StaticAdCounter
/// requests, videos once every VideoAdCounter requests, and nothing shows once Remove Ads is bought.
/// The ad networks themselves are not part of the game: a shown ad is printed.
/// </summary>
public class AdManager : MonoBehaviour
{
	public static AdManager instance;
	static int staticRequests, videoRequests;

	void Awake()
	{
		instance = this;
	}

	static bool adsRemoved
	{
		get { return PlayerPrefs.GetString("CanNotShowAds", "false") == "true"; }
	}

	/// <summary>The first enabled network in the saved order, or "" when none is set.</summary>
	static string network
	{
		get
		{
			string[] slots = { SharedPreferences.adOneID, SharedPreferences.adTwoID, SharedPreferences.adThreeID, SharedPreferences.adFourID, SharedPreferences.adFiveID };
			foreach (string slot in slots)
			{
				string name = PlayerPrefs.GetString(slot, "");
				if (name != "" && PlayerPrefs.GetInt(name + "Enabled", 0) != 0)
					return name;
			}
			return "";
		}
	}

	public void InitAds()
	{
		GameSbrData.AdsIntialized = true;
		GameSbrData.cbIntialized = PlayerPrefs.GetInt(SharedPreferences.CBEnabled, 0) != 0;
		GameSbrData.ApplovinIntialized = PlayerPrefs.GetInt(SharedPreferences.ALEnabled, 0) != 0;
		GameSbrData.UAIntialized = PlayerPrefs.GetInt(SharedPreferences.UVEnabled, 0) != 0;
	}

	public void adsForMainMenu()
	{
		showStaticAds();
	}

	public void adsForGameover()
	{
		showStaticAds();
	}

	public void showStaticAds()
	{
		request(ref staticRequests, SharedPreferences.StaticAdCounter, 1, "interstitial");
	}

	public void showVideoAds()
	{
		request(ref videoRequests, SharedPreferences.videoAdCounter, 5, "video");
	}

	/// <summary>Counts one request; every Nth (N saved under counterKey) shows an ad.</summary>
	void request(ref int requests, string counterKey, int fallback, string kind)
	{
		if (adsRemoved)
			return;
		requests++;
		if (requests % System.Math.Max(1, PlayerPrefs.GetInt(counterKey, fallback)) == 0)
			show(kind);
	}

	public void showmybanner()
	{
		if (!adsRemoved)
			show("banner");
	}

	public void hidemybanner()
	{
		Debug.Log("Ad: banner hidden");
	}

	void show(string kind)
	{
		string from = network;
		if (from != "")
			Debug.Log("Ad: " + kind + " from " + from);
	}
}
