/*
 * Runs the networked parts of the game against a local Server fed with fixed replies: the remote
 * settings chain, the name lists and the opponent picture, ad selection, store purchases and the
 * Facebook flows. Game receives the server's base address as WWW_BASE. Extra named values such as
 * UNITY_OFFLINE or the FB_ ones shape the stubbed services. Most checks read saved PlayerPrefs
 * through game.Str and game.Int, or log lines in game.Output. SoomlaStore.Paying is static, so the
 * test that turns it on turns it off in finally.
 */
using System.Collections.Generic;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OnlineTests
{
	static readonly string[] settingKeys =
	{
		"AL_ID", "Vungle_ID", "CB_ID", "CB_SIG", "PH_ID", "PH_SEC", "UnityAds_ID", "Adcol_ID", "Adcol_zoneID", "Startapp_App_ID",
		"Startapp_Dev_ID", "Admob_ID_ad", "Admob_ID_banner", "Heyzap_ID", "Tapjoy_ID", "Ratgun", "RatMgun", "ShowNormalAds", "CanShowB4Rev",
		"ShowHeyzap", "ShowTapjoy", "ShowThreeAds", "ShowTwoAds", "ShowOneAds", "ShowApplovin", "CanRate_", "CanShowFreeGame",
		"mulplalive", "fbsharepage", "fbnormalmsg", "custom_popup_url",
	};

	/// <summary>A settings plist: every key the game reads, AL first and CB second in the ad order
	/// (LB third unless lb says otherwise).</summary>
	static string Settings(string lb = "3")
	{
		// Each key's value is its lowercased name plus -value, so a saved value shows which key it
		// came from: AL_ID is saved as al_id-value.
		var entries = settingKeys.ToDictionary(k => k, k => k.ToLower() + "-value");
		entries["fbsharepage"] = "https://social.example/page";
		// The counters are set to 3 and VideoAdCounter to 4, so reading back 4 shows that key in
		// particular was applied.
		foreach (string k in new[] { "fbcounter", "fbsharehintdays", "fb4fail", "rateCounter", "alertcounterafterno", "StaticAdCounter" }) entries[k] = "3";
		entries["VideoAdCounter"] = "4";
		for (int i = 1; i <= 8; i++)
		{
			entries["MiniGameUrl" + i] = "https://games.example/" + i;
			// Only the third mini game is live.
			entries["MiniGameIsLive" + i] = i == 3 ? "YES" : "NO";
		}
		// AL 1, CB 2 and LB 3 give the order AL, CB, LB, and UV 0 turns UV off. LBV is appended as
		// an integer element before the closing dict.
		entries["CB"] = "2";
		entries["AL"] = "1";
		entries["UV"] = "0";
		entries["LB"] = lb;
		// The last value as an integer, as the parser also reads them.
		return Server.Plist(entries).Replace("</dict>", "\t<key>LBV</key>\n\t<integer>4</integer>\n</dict>");
	}

	[Fact]
	public void RemoteSettingsAreSavedAndApplied()
	{
		using (var server = new Server())
		{
			// The first file lists keys 24 and 25. Only 25's address is served, and the settings
			// come from there.
			server.Text("files.example/sbr/1stSBR.plist", Server.Plist(new Dictionary<string, string> { { "24", "https://files.example/sbr/other.plist" }, { "25", "https://files.example/sbr/settings.plist" } }));
			server.Text("files.example/sbr/settings.plist", Settings());
			using (var game = new Game(1, ("WWW_BASE", server.Base)))
			{
				game.Do("wait 1");
				Assert.Equal("YES", game.Str("MiniGameIsLive3"));
				Assert.Equal("https://games.example/8", game.Str("MiniGameUrl8"));
				Assert.Equal("al_id-value", GameSbrData.AL_ID);
				Assert.Equal("https://social.example/page", GameSbrData.MultiplayerFb_URL);
				// LBV ends up fourth, from its integer value 4.
				Assert.Equal(new[] { "AL", "CB", "LB", "LBV" }, new[] { "adOneID", "adTwoID", "adThreeID", "adFourID" }.Select(game.Str));
				Assert.Equal(0, game.Int("UVEnabled"));
				Assert.Equal(4, game.Int("VideoAdCounter"));
				Assert.True(GameSbrData.ApplovinIntialized && !GameSbrData.UAIntialized);
				Assert.Equal(0, game.Int("didSBRFail"));
				// The next start's settings turn LB off beside UV, and end on an empty value.
				server.Text("files.example/sbr/settings.plist", Settings("0").Replace("</dict>", "\t<key>notes</key>\n\t<string></string>\n</dict>"));
				// canRunSBR is set again so that the second Host.Start fetches the settings once
				// more. With LB at 0, LBEnabled is saved as 0, and a trailing empty string value
				// does not stop the parse.
				DoRatting.canRunSBR = true;
				Host.Start();
				game.Do("wait 1");
				Assert.Equal(0, game.Int("LBEnabled"));
				Assert.Equal(0, game.Int("UVEnabled"));
			}
		}
	}

	[Fact]
	public void SettingsComeFromTheNextServerAndDefaultsAfterThreeFailures()
	{
		using (var server = new Server())
		{
			// Only the third server's file is served, so the settings arrive there after the first
			// two fail.
			server.Text("files.example/sbr/3rdSBR.plist", Server.Plist(new Dictionary<string, string> { { "25", "https://files.example/sbr/settings.plist" } }));
			server.Text("files.example/sbr/settings.plist", Settings());
			using (var game = new Game(1, ("WWW_BASE", server.Base)))
			{
				game.Do("wait 1");
				Assert.Equal("AL", game.Str("adOneID"));
			}
		}
		using (var server = new Server())
		using (var game = new Game(1, ("WWW_BASE", server.Base)))
		{
			// With nothing served, no order is saved after four seconds. By 5.5 s the defaults put
			// CB first and didSBRFail is 1.
			game.Do("wait 4");
			Assert.Equal("", game.Str("adOneID"));
			game.Do("wait 1.5");
			Assert.Equal("CB", game.Str("adOneID"));
			Assert.Equal(1, game.Int("didSBRFail"));
		}
		// A first reply without the settings address, or one whose settings fail, also ends in the defaults.
		foreach (string key in new[] { "24", "25" })
			using (var server = new Server())
			{
				// Key 24 alone, or 25 pointing at an unserved file, both end with CB first after
				// 5.5 s.
				server.Text("files.example/sbr/1stSBR.plist", Server.Plist(new Dictionary<string, string> { { key, "https://files.example/sbr/none.plist" } }));
				using (var game = new Game(1, ("WWW_BASE", server.Base)))
				{
					game.Do("wait 5.5");
					Assert.Equal("CB", game.Str("adOneID"));
				}
			}
	}

	/// <summary>
	/// Entry counts per group. SportsGirls is last and largest at 509, so the key SportsGirls509
	/// shows its whole list was saved.
	/// </summary>
	static readonly (string group, int count)[] groups =
	{
		("AmericanBoys", 320), ("AmericanGirls", 320), ("ChineseBoys", 258), ("ChineseGirls", 258), ("MuslimBoys", 59), ("MuslimGirls", 59),
		("IndianBoys", 159), ("IndianGirls", 109), ("BollywoodBoys", 29), ("BollywoodGirls", 29), ("ChineseHero", 19), ("ChineseHeroins", 19),
		("HollywoodBoys", 39), ("HollywoodGirls", 39), ("SportsBoys", 59), ("SportsGirls", 509),
	};

	internal static void ServeNameLists(Server server)
	{
		// ping.png is served as a 1x1 image, and every list entry points at the same 64x48 face
		// image.
		server.Files["downloads.example/ping.png"] = Server.Png(1, 1);
		server.Files["photos.example/face.png"] = Server.Png(64, 48);
		foreach (var g in groups)
			server.Text("downloads.example/names/" + g.group + ".plist",
				Server.Plist(Enumerable.Range(1, g.count).Select(i => new KeyValuePair<string, string>(i.ToString(), "https://photos.example/face.png"))));
	}

	[Fact]
	public void NameListsAreSavedAndTheOpponentsPictureIsDownloaded()
	{
		using (var server = new Server())
		{
			ServeNameLists(server);
			using (var game = new Game(3, ("WWW_BASE", server.Base)))
			{
				game.Do("wait 1");
				Assert.Equal("https://photos.example/face.png", game.Str("SportsGirls509"));
				// Every group's Is...Downloaded flag is YES and the download indicator is hidden.
				Assert.All(groups, g => Assert.Equal("YES", game.Str("Is" + g.group + "Downloaded")));
				Assert.False(game.Active("downloading"));
				// The same bet flow as MatchTests.IntoMatch. After five seconds the opponent image
				// is the downloaded face, 64 pixels wide.
				game.Do("tap Mydropdown.PlayOnline", "wait 1", "tap PlayerAcheivementsHandler.PlayAsPrivate",
					"tap RoomController.startGame Begnier", "tap RoomController.PlaceMyBet 3", "tap RoomController.ContinueBet", "wait 5");
				Sprite face = Engine.Named("Computerimg").GetComponent<Image>().sprite;
				Assert.Equal("face", face.name);
				Assert.Equal(64, face.texture.width);
			}
		}
		// The last list fails: the indicator is hidden all the same.
		using (var server = new Server())
		{
			ServeNameLists(server);
			// Removing the last list makes only that download fail; the earlier lists still save.
			server.Files.Remove("downloads.example/names/SportsGirls.plist");
			using (var game = new Game(3, ("WWW_BASE", server.Base)))
			{
				game.Do("wait 1");
				Assert.Equal("YES", game.Str("IsSportsBoysDownloaded"));
				Assert.False(game.Active("downloading"));
			}
		}
	}

	[Fact]
	public void NameListsWaitForTheNetworkAndRetryEveryFiveSeconds()
	{
		using (var server = new Server())
		{
			ServeNameLists(server);
			// With UNITY_OFFLINE nothing is fetched and the indicator stays hidden. After network
			// on, the five-second retry fetches every list.
			using (var game = new Game(1, ("WWW_BASE", server.Base), ("UNITY_OFFLINE", "1")))
			{
				game.Do("wait 1");
				Assert.False(game.Active("downloading"));
				Assert.Equal("", game.Str("AmericanBoys1"));
				game.Do("network on", "wait 5");
				Assert.Equal("YES", game.Str("IsSportsGirlsDownloaded"));
			}
		}
	}

	[Fact]
	public void AdsFollowTheSavedOrderAndCountersAndStopOnceRemoved()
	{
		using (var game = new Game())
		{
			// AL is disabled, so CB serves. The game-over call shows no interstitial, and the main
			// menu call after it shows one from CB.
			PlayerPrefs.SetString("adOneID", "AL");
			PlayerPrefs.SetInt("ALEnabled", 0);
			PlayerPrefs.SetString("adTwoID", "CB");
			PlayerPrefs.SetInt("CBEnabled", 2);
			PlayerPrefs.SetInt("StaticAdCounter", 2);
			PlayerPrefs.SetInt("VideoAdCounter", 1);
			AdManager ads = AdManager.instance;
			ads.adsForGameover();
			Assert.DoesNotContain("Ad: interstitial", game.Output);
			ads.adsForMainMenu();
			Assert.Contains("Ad: interstitial from CB", game.Output);
			ads.showVideoAds();
			Assert.Contains("Ad: video from CB", game.Output);
			// Once CanNotShowAds is true, no video, banner or static ad is logged, even for two
			// static calls in a row.
			PlayerPrefs.SetString("CanNotShowAds", "true");
			int before = game.Output.Length;
			ads.showVideoAds();
			ads.showmybanner();
			ads.showStaticAds();
			ads.showStaticAds();
			Assert.DoesNotContain("Ad: ", game.Output.Substring(before));
		}
	}

	[Fact]
	public void PurchasesAreAnsweredUnpaidAndCreditNothing()
	{
		using (var game = new Game())
		{
			// Without Paying, each purchase is answered unpaid: the 1000-coin pack is logged as
			// not paid, and no coins, shoes or ad removal are saved.
			game.Do("tap StoreManager.BuyCoins 0", "tap InAppPurchaseHandler.BuySuperShoes", "tap specielPackManager.BuyBestDeal",
				"tap InAppPurchaseHandler.Unlockall", "tap InAppPurchaseHandler.RemoveAds", "tap InAppPurchaseHandler.Restore");
			Assert.Contains("Billing: purchase of 1000 coins not paid", game.Output);
			Assert.Equal(0, game.Int("CoinsCurruncy"));
			Assert.Equal("", game.Str("SuperShoes"));
			Assert.Equal("", game.Str("CanNotShowAds"));
		}
	}

	[Fact]
	public void EachPaidItemCreditsWhatItIsFor()
	{
		using (var game = new Game())
		{
			SoomlaStore.Paying = true;
			try
			{
				// Pack i must add packs[i] coins to the count read before its tap.
				int[] packs = { 1000, 5000, 10000, 50000, 100000, 500000 };
				for (int i = 0; i < packs.Length; i++)
				{
					int before = game.Int("CoinsCurruncy");
					game.Do("tap StoreManager.BuyCoins " + i);
					Assert.Equal(before + packs[i], game.Int("CoinsCurruncy"));
				}
				game.Do("tap InAppPurchaseHandler.BuySuperShoes");
				Assert.Equal("YES", game.Str("SuperShoes"));
				// Only the third deal is active, and buying the best deal then adds 400000 coins.
				PlayerPrefs.SetString("Deal1Active", "NO");
				PlayerPrefs.SetString("Deal2Active", "NO");
				PlayerPrefs.SetString("Deal3Active", "YES");
				int coins = game.Int("CoinsCurruncy");
				game.Do("tap specielPackManager.BuyBestDeal");
				Assert.Equal(coins + 400000, game.Int("CoinsCurruncy"));
				game.Do("tap InAppPurchaseHandler.Unlockall");
				Assert.Equal("Yes", game.Str("UnlockAll"));
				game.Do("tap InAppPurchaseHandler.RemoveAds");
				Assert.Equal("true", game.Str("CanNotShowAds"));
				int shown = game.Output.Length;
				AdManager.instance.showmybanner();
				Assert.DoesNotContain("Ad: ", game.Output.Substring(shown));
			}
			finally
			{
				SoomlaStore.Paying = false;
			}
		}
	}

	static void Lobby(Game game)
	{
		game.Do("tap Mydropdown.PlayOnline", "wait 1");
	}

	[Fact]
	public void FacebookLoginShowsTheProfileAndTheTypedNameIsKept()
	{
		using (var server = new Server())
		{
			server.Files["pictures.example/me.png"] = Server.Png(50, 50);
			// The FB_ values give the stubbed login a name and a picture address; only the first
			// name, Sam, is shown.
			using (var game = new Game(1, ("WWW_BASE", server.Base), ("FB_USER_NAME", "Sam Lee"), ("FB_USER_PICTURE", "https://pictures.example/me.png")))
			{
				Lobby(game);
				game.Do("tap FacebookManager.OnFBButtonClick", "wait 1");
				Assert.True(Facebook.Unity.FB.IsLoggedIn);
				Assert.Equal("me", Engine.Named("fbPicture").GetComponent<Image>().sprite.name);
				Assert.Equal("Sam", game.Text("PlayerName"));
				Assert.True(game.Active("EnterNamePopup"));
				// An empty typed name keeps Sam. A real name is saved in DidUserChangeName, is
				// shown, and closes the popup.
				game.Do("type NameInput ", "tap FacebookManager.ChangeUserText NameInput");
				Assert.Equal("Sam", game.Text("PlayerName"));
				game.Do("type NameInput Striker", "tap FacebookManager.ChangeUserText NameInput");
				Assert.Equal("Striker", game.Str("DidUserChangeName"));
				Assert.Equal("Striker", game.Text("PlayerName"));
				Assert.False(game.Active("EnterNamePopup"));
				game.Do("tap FacebookManager.ShareTrophy Cup Final", "wait 0.1");
				Assert.Contains("Feed Post Successful", game.Output);
				bool loggedOut = false;
				// The handler is added before the second click, which logs out, clears BBFBInit
				// and raises onFacebookLogout.
				FacebookManager.onFacebookLogout += () => loggedOut = true;
				game.Do("tap FacebookManager.OnFBButtonClick", "wait 0.5");
				Assert.False(Facebook.Unity.FB.IsLoggedIn);
				Assert.Equal(0, game.Int("BBFBInit"));
				Assert.True(loggedOut);
			}
		}
	}

	[Fact]
	public void ATrophyShareLogsInFirstAndACancelledOrOfflineLoginChangesNothing()
	{
		using (var game = new Game())
		{
			Lobby(game);
			// Sharing while logged out logs in first and then posts.
			game.Do("tap FacebookManager.ShareTrophy Cup Final", "wait 1");
			Assert.True(Facebook.Unity.FB.IsLoggedIn);
			Assert.Contains("Feed Post Successful", game.Output);
		}
		// FB_CANCEL makes the login be cancelled, so the user stays logged out.
		using (var game = new Game(1, ("FB_CANCEL", "1")))
		{
			Lobby(game);
			game.Do("tap FacebookManager.OnFBButtonClick", "wait 1");
			Assert.False(Facebook.Unity.FB.IsLoggedIn);
		}
		using (var game = new Game())
		{
			Lobby(game);
			game.Do("network off", "tap FacebookManager.OnFBButtonClick", "wait 1");
			Assert.True(game.Active("noconnected"));
			Assert.False(Facebook.Unity.FB.IsLoggedIn);
		}
	}

	[Fact]
	public void SharesUnlockTheTournamentPayAPlainShareAndAnswerInvites()
	{
		using (var game = new Game())
		{
			Lobby(game);
			int coins = game.Int("CoinsCurruncy");
			// The tournament share saves Playerisshared. Share and shareforxp each add 2000 coins,
			// for 4000 in all.
			game.Do("tap Facebookhandler.shareFortournament", "wait 2");
			Assert.Equal("YES", game.Str("Playerisshared"));
			game.Do("tap Facebookhandler.share", "wait 0.1");
			Assert.Equal(coins + 2000, game.Int("CoinsCurruncy"));
			game.Do("tap Facebookhandler.shareforxp", "wait 0.1");
			Assert.Equal(coins + 4000, game.Int("CoinsCurruncy"));
			game.Do("tap Facebookhandler.invitefriends", "tap Facebookhandler.feedshare", "wait 0.1");
			Assert.Contains("didComplete", game.Output);
		}
	}
}
