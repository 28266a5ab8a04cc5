/*
 * Exercises the store, daily deals, hourly mini-game, share prompts, chat, quitting, the
 * connection watchdog, gun shop and music through a Game driven by text commands such as "tap
 * Type.Method arg", "wait seconds", "type", "network on/off" and "pause". Each test opens a fresh
 * Game in a using block and seeds PlayerPrefs directly. It checks results with game.Active,
 * game.Text, game.Int, game.Str and the printed game.Output. Stored moments are backdated with
 * SaveTime, and Host.Start is called again before the checks. Timing-dependent checks poll with
 * WaitFor, because time only moves through waits.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ExtrasTests
{
	/// <summary>
	/// Steps the game in quarter-second waits, at most seconds*4 of them, and stops early once done
	/// returns true; for example, 20 seconds allows up to 80 waits. It never fails by itself, so
	/// every caller asserts afterwards.
	/// </summary>
	static void WaitFor(Game game, Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds * 4 && !done(); i++)
			game.Do("wait 0.25");
	}

	/// <summary>
	/// Splits a moment into six int keys named prefix + unit + suffix; for example, prefix
	/// "Spinner-" and suffix "" give "Spinner-Years" through "Spinner-Seconds", and suffix "_FB"
	/// gives "Years_FB" through "Seconds_FB". Tests pass a moment in the past so that elapsed-time
	/// logic sees that span as gone.
	/// </summary>
	static void SaveTime(string prefix, string suffix, DateTime t)
	{
		PlayerPrefs.SetInt(prefix + "Years" + suffix, t.Year);
		PlayerPrefs.SetInt(prefix + "Months" + suffix, t.Month);
		PlayerPrefs.SetInt(prefix + "Days" + suffix, t.Day);
		PlayerPrefs.SetInt(prefix + "Hours" + suffix, t.Hour);
		PlayerPrefs.SetInt(prefix + "Minutes" + suffix, t.Minute);
		PlayerPrefs.SetInt(prefix + "Seconds" + suffix, t.Second);
	}

	[Fact]
	public void StoreSellsUniformsIconsStadiumsAndChatPacksForCoins()
	{
		using (var game = new Game())
		{
			// The prices follow from the balances: 45000 falls to 15000, so uniform 3 costs 30000.
			// Uniform 4 is then refused with 15000 left, and the balance stays unchanged.
			PlayerPrefs.SetInt("CoinsCurruncy", 45000);
			game.Do("tap StoreManager.OpenStore", "tap StoreManager.OpenSelectedScroll 2");
			Assert.True(game.Active("AllScroles[2]") && !game.Active("AllScroles[0]"));
			game.Do("tap StoreManager.PurchaseUniform 3");
			Assert.True(game.Active("purchasepopup") && game.Active("GetButtons[0]"));
			game.Do("tap StoreManager.PurchaseUniformselected");
			Assert.Equal(15000, game.Int("CoinsCurruncy"));
			Assert.Equal("YES", game.Str("UniformPurchased3"));
			Assert.Contains("Sound: coinSound", game.Output);
			// Tapping an owned uniform again selects it instead of charging, and its button text
			// becomes "Selected".
			game.Do("tap StoreManager.PurchaseUniform 3");
			Assert.Equal(3, game.Int("UniformSelected"));
			Assert.Equal("Selected", Engine.Named("UniformBUyBtns[3]").transform.GetChild(0).GetComponent<Text>().text);
			game.Do("tap StoreManager.PurchaseUniform 4", "tap StoreManager.PurchaseUniformselected");
			Assert.True(game.Active("NotEnoughCoins"));
			Assert.Contains("Sound: notenoughcoins", game.Output);
			Assert.Equal(15000, game.Int("CoinsCurruncy"));
			game.Do("tap StoreManager.PurchaseIcon 0");
			Assert.Equal("1000", game.Text("PriceText"));
			game.Do("tap StoreManager.PurchaseSelectedIcon");
			Assert.Equal(14000, game.Int("CoinsCurruncy"));
			// Tapping the owned icon 0 again stores "1" as the default picture rather than
			// charging a second time.
			game.Do("tap StoreManager.PurchaseIcon 0");
			Assert.Equal("1", game.Str("PlayerDefaultpic"));
			// Stadium 0 takes 14000 down to 4000, so it costs 10000.
			game.Do("tap StoreManager.Stadiumnumber 0", "tap StoreManager.PurchaseStadium");
			Assert.Equal(4000, game.Int("CoinsCurruncy"));
			Assert.Equal("YES", game.Str("StadiumPurchased0"));
			// Set so that buying stadium 4 at 150000 leaves exactly the same 4000.
			PlayerPrefs.SetInt("CoinsCurruncy", 154000);
			game.Do("tap StoreManager.Stadiumnumber 4");
			Assert.Equal("150000", game.Text("PriceText"));
			game.Do("tap StoreManager.PurchaseStadium");
			Assert.Equal(4000, game.Int("CoinsCurruncy"));
			// Text pack 0 costs 100 (4000 to 3900). Pack 2 is not bought from 3900: both the
			// balance and its flag, which stays the empty string, are unchanged.
			game.Do("tap StoreManager.PurchaseTexts 0");
			Assert.Equal(3900, game.Int("CoinsCurruncy"));
			Assert.Equal("YES", game.Str("FirstTextPackPurchased"));
			game.Do("tap StoreManager.PurchaseTexts 2");
			Assert.Equal(3900, game.Int("CoinsCurruncy"));
			Assert.Equal("", game.Str("ThirdTextPackPurchased"));
		}
	}

	[Fact]
	public void TheSelectedUniformIsThePlayersKitInTheMatch()
	{
		using (var game = new Game())
		{
			PlayerPrefs.SetInt("UniformSelected", 3);
			Engine.LoadLevel("ShootAndGoalKeeper");
			// Polls for up to 80 quarter-second steps until the player's turn as keeper, by which
			// time the kit material is set.
			WaitFor(game, () => ShootAndGoalKeeper.isgoalkeeper, 20);
			Assert.Equal("uniforms[3]", uniformcontroller.unif.Uniformmat.mainTexture.name);
		}
	}

	[Fact]
	public void DealsRotateDailyWithTheirCountdownAndOffers()
	{
		using (var game = new Game())
		{
			// A fresh start already has deal 2 active and shown alone.
			Assert.Equal("YES", game.Str("Deal2Active"));
			Assert.True(game.Active("deal2") && !game.Active("deal1"));
			// After 1.1 seconds, the countdown reads 0 days and 23 hours.
			game.Do("wait 1.1");
			Assert.Equal("0", game.Text("Days"));
			Assert.Equal("23", game.Text("Hours"));
			Host.Start();
			Assert.True(game.Active("deal2") && !game.Active("deal1") && !game.Active("deal3") && !game.Active("deal4"));
			// A stored moment one day and one minute back makes the next start rotate from deal 2
			// to deal 3.
			SaveTime("", "", DateTime.Now.AddDays(-1).AddMinutes(-1));
			Host.Start();
			Assert.Equal("YES", game.Str("Deal3Active"));
			Assert.Equal("NO", game.Str("Deal2Active"));
			Assert.True(game.Active("deal3"));
			game.Do("tap specielPackManager.showOneTimeOffer");
			Assert.True(game.Active("oneTimeOffer"));
			game.Do("tap specielPackManager.buyOneTimeOffer");
			Assert.False(game.Active("oneTimeOffer"));
			PlayerPrefs.SetInt("LatestunlockLevel", 5);
			game.Do("tap specielPackManager.showThreeDayOffer");
			Assert.True(game.Active("specielPackpanel"));
			game.Do("tap specielPackManager.BuyBestDeal");
			Assert.False(game.Active("specielPackpanel"));
			Assert.Equal(0, game.Int("CoinsCurruncy"));
			game.Do("tap specielPackManager.showThreeDayOffer", "tap specielPackManager.closeThis");
			Assert.False(game.Active("specielPackpanel"));
		}
	}

	[Fact]
	public void TheHourlyMiniGameOpensFirstThenCountsDownAnHour()
	{
		using (var game = new Game())
		{
			// On a fresh start the mini-game panel opens first and MYPlayers stays hidden until it
			// is closed.
			Assert.True(game.Active("minigamepanel"));
			Assert.False(game.Active("MYPlayers"));
			game.Do("tap minigamedtaecontroler.Closeminigame");
			Assert.False(game.Active("minigamepanel"));
			Assert.True(game.Active("MYPlayers"));
			game.Do("wait 2");
			// Two seconds after closing, the hour countdown shows 59 minutes.
			Assert.Equal("59", game.Text("MiniGameMinutesLeft"));
			// Paused ten minutes into the hour: the stored start is the moment of the pause.
			SaveTime("Spinner-", "", DateTime.Now.AddMinutes(-10));
			Host.Start();
			game.Do("wait 2", "pause");
			Host.Start();
			game.Do("wait 2");
			Assert.Equal("59", game.Text("MiniGameMinutesLeft"));
			game.Do("tap hourmanager.OpenMiniGame");
			Assert.False(game.Active("minigamepanel"));
			// More than an hour back: the next start shows the notification rather than the panel.
			// Opening it from there shows the panel and stores "NO" for CanShoeminigame.
			SaveTime("Spinner-", "", DateTime.Now.AddMinutes(-61));
			Host.Start();
			Assert.False(game.Active("minigamepanel"));
			Assert.True(game.Active("notification"));
			game.Do("tap hourmanager.OpenMiniGame");
			Assert.True(game.Active("minigamepanel"));
			Assert.False(game.Active("notification"));
			Assert.Equal("NO", game.Str("CanShoeminigame"));
		}
	}

	[Fact]
	public void SharePromptsFollowTheirCounters()
	{
		using (var game = new Game())
		{
			// One trip to the online lobby counts as one game end, which is still below the first
			// prompt.
			game.Do("tap Mydropdown.PlayOnline", "wait 1");
			Assert.Equal(1, game.Int("GameEnds_FB"));
			Assert.False(game.Active("FBSHareHintButton"));
			// Three game ends come before the first prompt, and the limit then doubles.
			game.Do("tap facebookShareManager.checkForFBSHarePopup");
			Assert.False(game.Active("FBSHarePopup"));
			// The hint days have passed: the buttons show and the stored moment is now again.
			SaveTime("", "_FB", DateTime.Now.AddDays(-1).AddMinutes(-1));
			Engine.LoadLevel("RoomController");
			game.Do("wait 1");
			Assert.True(game.Active("FBSHareHintButton"));
			Engine.LoadLevel("RoomController");
			game.Do("wait 1");
			Assert.False(game.Active("FBSHareHintButton"));
			game.Do("tap facebookShareManager.checkForFBSHarePopup");
			Assert.True(game.Active("FBSHarePopup") && game.Active("simpleText") && !game.Active("hintText"));
			// The prompt doubled the limit stored in fbcounter to 6 and reset the game-end count
			// to 0.
			Assert.Equal(6, game.Int("fbcounter"));
			Assert.Equal(0, game.Int("GameEnds_FB"));
			// Five game ends are below the new limit of 6, so no popup appears.
			PlayerPrefs.SetInt("GameEnds_FB", 5);
			game.Do("tap FBSHarePopup.SetActive false", "tap facebookShareManager.checkForFBSHarePopup");
			Assert.False(game.Active("FBSHarePopup"));
			// Six game ends reach the limit. With the normal message turned off and the hint
			// already shown, the health variant appears with a reward of 2.
			PlayerPrefs.SetInt("GameEnds_FB", 6);
			PlayerPrefs.SetString("fbnormalmsg", "NO");
			PlayerPrefs.SetInt("FBHintPopupShowed", 1);
			game.Do("tap facebookShareManager.checkForFBSHarePopup");
			Assert.True(game.Active("healthText") && !game.Active("simpleText"));
			Assert.Equal(2, game.Int("RewardForFBSHare"));
			// Four taps on the heart button hide it and set FBHealthPopupShowed back to 0.
			for (int i = 0; i < 4; i++)
				game.Do("tap facebookShareManager.showHealthPopupForFreeGame heartbtn");
			Assert.False(game.Active("heartbtn"));
			Assert.Equal(0, game.Int("FBHealthPopupShowed"));
			// The free-game popup stays hidden until CanShowFreeGame is "YES".
			game.Do("tap facebookShareManager.showPopupForFreeGameDownload");
			Assert.False(game.Active("popupForFreeGameDownload"));
			PlayerPrefs.SetString("CanShowFreeGame", "YES");
			game.Do("tap facebookShareManager.showPopupForFreeGameDownload");
			Assert.True(game.Active("popupForFreeGameDownload"));
		}
	}

	[Fact]
	public void ChatShowsTheBubbleAndTheComputerAnswersSometimes()
	{
		using (var game = new Game(2))
		{
			Engine.LoadLevel("ShootAndGoalKeeper");
			game.Do("wait 1");
			// Quick-text buttons stay disabled without the first text pack. The second Game below
			// buys that pack and sees Texts1 enabled but Texts2 still disabled.
			Assert.False(Engine.Named("Texts1[0]").GetComponent<Button>().interactable);
			game.Do("tap uniformcontroller.ShowText Good luck");
			Assert.True(game.Active("ChatPopup"));
			Assert.Equal("Good luck", Engine.Named("ChatPopup").transform.GetChild(0).GetComponent<Text>().text);
			// The player's bubble is gone after 1.1 seconds.
			game.Do("wait 1.1");
			Assert.False(game.Active("ChatPopup"));
			int answers = 0;
			// Twenty trials, each counting a reply only when the computer's bubble shows
			// RepText[1]. The range 3 to 15 allows for chance while failing if the computer always
			// or never answers.
			for (int i = 0; i < 20; i++)
			{
				// The previous computer bubble is hidden first, so a bubble left from an earlier
				// trial is not counted again.
				game.Do("tap ComputerChatpopup.SetActive false", "tap uniformcontroller.ShowText Good luck", "wait 3.1");
				if (game.Active("ComputerChatpopup") && Engine.Named("ComputerChatpopup").transform.GetChild(0).GetComponent<Text>().text == SharedPreferences.RepText[1])
					answers++;
			}
			Assert.InRange(answers, 3, 15);
			// After 2.5 more seconds, the last computer bubble has closed on its own.
			game.Do("wait 2.5");
			Assert.False(game.Active("ComputerChatpopup"));
			// Once the computer's own message is over, a reply still goes a second after it shows.
			for (int i = 0; i < 20 && !game.Active("ComputerChatpopup"); i++)
				game.Do("tap uniformcontroller.ShowText Good luck", "wait 3.1");
			Assert.True(game.Active("ComputerChatpopup"));
			game.Do("wait 1");
			Assert.False(game.Active("ComputerChatpopup"));
			// Typed text in chatbutton is copied into the chatpopup bubble by Changetext.
			game.Do("type chatbutton Nice Gun", "tap chattext.Changetext chatbutton");
			Assert.Equal("Nice Gun", Engine.Named("chatpopup").transform.GetChild(0).GetComponent<Text>().text);
			game.Do("tap TextScroll.SetActive true");
			Assert.False(Engine.Named("ChatTexts[0]").GetComponent<Button>().interactable);
		}
		using (var game = new Game())
		{
			PlayerPrefs.SetString("FirstTextPackPurchased", "YES");
			Engine.LoadLevel("ShootAndGoalKeeper");
			game.Do("wait 1");
			Assert.True(Engine.Named("Texts1[0]").GetComponent<Button>().interactable);
			Assert.False(Engine.Named("Texts2[0]").GetComponent<Button>().interactable);
		}
	}

	[Fact]
	public void QuittingAMatchIsALossAndLeavesATournamentAndPausingTheAppDropsIt()
	{
		using (var game = new Game())
		{
			Engine.LoadLevel("ShootAndGoalKeeper");
			// Resuming closes the quit panel. Confirming the quit returns to RoomController,
			// recorded as a computer win with the player quitting, and shows the game-over dialog.
			game.Do("wait 3", "tap uniformcontroller.QuitGame");
			Assert.True(game.Active("QuitGamePanel"));
			game.Do("tap uniformcontroller.OnResume");
			Assert.False(game.Active("QuitGamePanel"));
			game.Do("tap uniformcontroller.QuitGame", "tap uniformcontroller.OnQuit", "wait 0.1");
			Assert.Equal("RoomController", game.Scene);
			Assert.True(RoomController.DidComputerWin && RoomController.didplayerquitthegame);
			Assert.True(game.Active("GameOverDialouge"));
		}
		using (var game = new Game())
		{
			// The tournament flag is set first. Quitting through MultiplayerControler lands in
			// MultiPlayer and clears that flag.
			tournamentmanager.loadtournament = true;
			Engine.LoadLevel("ShootAndGoalKeeper");
			game.Do("wait 3", "tap MultiplayerControler.QuitGame", "tap MultiplayerControler.OnQuit", "wait 0.1");
			Assert.Equal("MultiPlayer", game.Scene);
			Assert.False(tournamentmanager.loadtournament);
		}
		using (var game = new Game())
		{
			Engine.LoadLevel("ShootAndGoalKeeper");
			// The in-match pause sets timeScale to 0 and resume sets it back to 1.
			game.Do("wait 3", "tap pausemanager.OnPause", "wait 0.1");
			Assert.Equal(0f, Time.timeScale);
			game.Do("tap pausemanager.OnResume");
			Assert.Equal(1f, Time.timeScale);
			int played = game.Int("TotalgamesPlayed");
			// An application pause leaves the match for RoomController without a game-over dialog
			// and without counting a played game.
			game.Do("pause", "wait 0.1");
			Assert.Equal("RoomController", game.Scene);
			Assert.False(game.Active("GameOverDialouge"));
			Assert.Equal(played, game.Int("TotalgamesPlayed"));
		}
	}

	[Fact]
	public void TheWatchdogPausesALostConnectionAndForfeitsAfterTenSeconds()
	{
		using (var game = new Game())
		{
			Engine.LoadLevel("ShootAndGoalKeeper");
			// Ten seconds of play with the network up never shows the panel.
			game.Do("wait 10");
			Assert.False(game.Active("lostconnection"));
			game.Do("network off");
			WaitFor(game, () => game.Active("lostconnection"), 4);
			Assert.True(game.Active("lostconnection"));
			// With timeScale 0, Time.Advance scales deltaTime to 0, so Time.time stops while
			// unscaledTime keeps counting; this is why the forfeit is timed on unscaledTime below.
			Assert.Equal(0f, Time.timeScale);
			// The network comes back within the ten seconds: the match goes on.
			game.Do("network on");
			WaitFor(game, () => !game.Active("lostconnection"), 4);
			Assert.False(game.Active("lostconnection"));
			Assert.Equal(1f, Time.timeScale);
			// Twelve more seconds after recovery show that the earlier outage left no running
			// countdown.
			game.Do("wait 12");
			Assert.Equal("ShootAndGoalKeeper", game.Scene);
			game.Do("network off");
			WaitFor(game, () => game.Active("lostconnection"), 4);
			float lost = Time.unscaledTime;
			WaitFor(game, () => game.Scene != "ShootAndGoalKeeper", 15);
			Assert.Equal("MainMenu", game.Scene);
			// The forfeit lands 10 to 12 unscaled seconds after the panel appears; the slack
			// covers the quarter-second polling steps.
			Assert.InRange(Time.unscaledTime - lost, 10f, 12f);
		}
	}

	[Fact]
	public void TheGunShopNeedsALoginAndTheRoomsCoinsAndSavesTheChosenGun()
	{
		using (var game = new Game())
		{
			// Without a login, choosing a room shows the Facebook popup. After login, 400 coins
			// are refused for room 1, but room 0 opens gun selection.
			game.Do("tap Mydropdown.PlayOnline", "wait 1", "tap RoomController.StartSelectedRoom 0");
			Assert.True(game.Active("FBLoginPopup"));
			game.Do("tap FacebookManager.OnFBButtonClick", "wait 1");
			PlayerPrefs.SetInt("CoinsCurruncy", 400);
			game.Do("tap RoomController.StartSelectedRoom 1");
			Assert.True(game.Active("NotEnoghCoins"));
			Assert.False(game.Active("gunSelectScreen"));
			game.Do("tap RoomController.StartSelectedRoom 0");
			Assert.True(game.Active("gunSelectScreen"));
			// Gun index 3 is saved as GunSelectFour "true", with GunSelectOne "false".
			game.Do("tap MultiPlayerShopManager.showGunSelectionDetail 3", "tap MultiPlayerShopManager.showLockedImages", "tap MultiPlayerShopManager.startGame");
			Assert.Equal("true", game.Str("GunSelectFour"));
			Assert.Equal("false", game.Str("GunSelectOne"));
			game.Do("tap MultiPlayerShopManager.showGunDetail 19");
			Assert.True(game.Active("gunDetails[19]"));
			// Trying demo 9 saves GunSelectNine "true" and returns to RoomController.
			game.Do("tap MultiPlayerShopManager.tryDemoScene 9", "wait 0.1");
			Assert.Equal("true", game.Str("GunSelectNine"));
			Assert.Equal("RoomController", game.Scene);
		}
	}

	[Fact]
	public void MusicPlaysPerSceneAndTheVolumeIsSaved()
	{
		using (var game = new Game())
		{
			// The typed slider value 0.7 is saved under volumeMusic. After Host.Start, both the
			// slider and the first AudioSource read it back.
			game.Do("type slider 0.7", "tap soundManager.musicValueChanged");
			Assert.Equal(0.7f, PlayerPrefs.GetFloat("volumeMusic", 0f));
			Host.Start();
			Assert.Equal(0.7f, Engine.Named("slider").GetComponent<Slider>().value);
			Assert.Equal(0.7f, Engine.Named("soundManager").GetComponents<AudioSource>()[0].volume);
			// The match scene prints its music and whistle sounds to Output.
			Engine.LoadLevel("ShootAndGoalKeeper");
			game.Do("wait 3");
			Assert.Contains("Sound: gamePlay_music (music)", game.Output);
			Assert.Contains("Sound: whistlesound[0]", game.Output);
		}
	}
}
