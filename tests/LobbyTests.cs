/*
 * Covers the online lobby: guest login and profile, rank titles, matchmaking and stakes, payouts
 * and rematches, game-over prompts, rating, and the eight-player tournament. Tests drive a Game
 * with text commands and seed or read PlayerPrefs, and some set RoomController and
 * tournamentmanager statics directly to stand in for a finished match. PlayToWin plays a match on
 * screen through swipes and touches until the scene changes. Tests that need downloads start a
 * Server and pass its base as WWW_BASE. Later calls depend on the lobby state built by earlier
 * ones in the same test, so the order of commands matters.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LobbyTests
{
	/// <summary>
	/// Opens the online lobby, waits a second, then logs in as a guest; most tests start from this.
	/// </summary>
	static void GuestInLobby(Game game)
	{
		game.Do("tap Mydropdown.PlayOnline", "wait 1", "tap PlayerAcheivementsHandler.PlayAsPrivate");
	}

	/// <summary>
	/// Quarter-second waits, at most seconds*4, ending early once done holds; callers assert the
	/// result themselves.
	/// </summary>
	static void WaitFor(Game game, System.Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds * 4 && !done(); i++)
			game.Do("wait 0.25");
	}

	/// <summary>Plays the match on screen to win it: shoots at the top right corner, and as keeper
	/// dives (pro buttons) or steps (beginner touch) toward the computer's shot once it is kicked.</summary>
	static void PlayToWin(Game game)
	{
		// Capped at 2000 passes so a stuck match cannot loop forever; it ends as soon as the scene
		// leaves the match.
		for (int i = 0; i < 2000 && game.Scene == "ShootAndGoalKeeper"; i++)
		{
			// Shoots only on the player's own turn, while the timer runs and no ball is in the
			// air, with a swipe from (640,100) to (940,300).
			if (ShootAndGoalKeeper.isshoter && !ShootAndGoalKeeper.instance.Stoptimer && !Shoot.share.flying)
				game.Do("swipe 640 100 940 300");
			else if (ShootAndGoalKeeper.isgoalkeeper && Shoot.share.flying)
			{
				Vector3 t = BallTarget.share.transform.position;
				if (game.Active("GoalKeeper_2"))
				{
					// Builds a zone key from the ball's target: y above 1.5 is Up, below 0.6 is
					// Down, x below -1.2 is Left, above 1.2 is Right. For example, (2.0, 1.8)
					// gives "UpRight", which maps to JumpMidRightup, and a central target gives
					// "", which falls back to JumpUp.
					string button = (t.y > 1.5f ? "Up" : t.y < 0.6f ? "Down" : "") + (t.x < -1.2f ? "Left" : t.x > 1.2f ? "Right" : "");
					var zones = new System.Collections.Generic.Dictionary<string, string>
					{
						{ "UpLeft", "JumpMidleftup" }, { "Up", "JumpUp" }, { "UpRight", "JumpMidRightup" }, { "Left", "JumpLeft" }, { "Right", "jumpRight" },
						{ "DownLeft", "JumpMidleftDown" }, { "Down", "JumpDown" }, { "DownRight", "JumpMidRightDown" }, { "", "JumpUp" },
					};
					Rect r = Scenes.KeeperButtons[zones[button]];
					// Touches 5 pixels inside the corner of that button's rectangle.
					game.Do("touch " + (r.x + 5) + " " + (r.y + 5));
				}
				else
					game.Do("touch " + (640 + t.x * 100) + " 300");
				game.Do("wait 1");
			}
			game.Do("wait 0.05");
		}
		// A last short wait lets the scene switch complete before callers check it.
		game.Do("wait 0.1");
	}

	[Fact]
	public void GuestLoginGivesANameAndIconKeptOnLaterStartsAndTheProfileShowsTheStats()
	{
		using (var game = new Game())
		{
			GuestInLobby(game);
			string name = game.Text("PlayerName");
			// A guest name is User000, then a 4 or 5, then four digits, with icon 20 as the
			// default.
			Assert.Matches(new Regex("^User000[4-5][0-9]{4}$"), name);
			Assert.Equal("icons[20]", Engine.Named("playerimg").GetComponent<Image>().sprite.name);
			// Level 9 with 25 points is expected to show level 10, "5/20" and the second title,
			// the band the theory below gives to levels 10 to 19. The win share 2 of 3 shows as
			// 66, not 67.
			PlayerPrefs.SetInt("GamesXPPoints", 25);
			PlayerPrefs.SetInt("GamesXP", 9);
			PlayerPrefs.SetInt("NoOfGamesWin", 2);
			PlayerPrefs.SetInt("TotalgamesPlayed", 3);
			PlayerPrefs.SetInt("PlayerGoal", 7);
			game.Do("tap PlayerAcheivementsHandler.CheckXPLevel");
			Assert.Equal("10", game.Text("TextXp"));
			Assert.Equal("5/20", game.Text("SliderValueText"));
			Assert.Equal(" 66%", game.Text("Winpercentage"));
			Assert.Equal(" 2of3", game.Text("TotalWins"));
			Assert.Equal(" 7", game.Text("TotalGoals"));
			Assert.Equal(SharedPreferences.Titels[1], game.Text("Rank"));
			Assert.True(game.Active("xpsharepopup"));
			game.Do("tap iconchanger.oniconclick");
			Assert.True(game.Active("iconscroll"));
			// Choosing icon 5 stores "5", and after the restart the image shown is icons[4]. The
			// name is kept across the start.
			game.Do("tap iconchanger.chngeicon 5", "tap iconchanger.oniconclick");
			Assert.False(game.Active("iconscroll"));
			Assert.Equal("5", game.Str("PlayerDefaultpic"));
			Host.Start();
			game.Do("tap Mydropdown.PlayOnline", "wait 1");
			Assert.Equal(name, game.Text("PlayerName"));
			Assert.Equal("icons[4]", Engine.Named("playerimg").GetComponent<Image>().sprite.name);
		}
	}

	/// <summary>
	/// Both ends of each band are checked; 110 and 500 share title 11.
	/// </summary>
	[Theory]
	[InlineData(0, 9, 0)]
	[InlineData(10, 19, 1)]
	[InlineData(110, 500, 11)]
	public void EveryTenLevelsGiveTheNextRankTitle(int low, int high, int title)
	{
		using (var game = new Game())
		{
			GuestInLobby(game);
			foreach (int level in new[] { low, high })
			{
				PlayerPrefs.SetInt("GamesXP", level);
				game.Do("tap PlayerAcheivementsHandler.CheckXPLevel");
				Assert.Equal(SharedPreferences.Titels[title], game.Text("Rank"));
			}
		}
	}

	[Fact]
	public void MatchmakingNeedsALoginAndAStakeBelowTheBalanceThenFindsAnOpponent()
	{
		using (var game = new Game(3))
		{
			// Without a login, startGame shows the login popup and no bet panel.
			game.Do("tap Mydropdown.PlayOnline", "wait 1", "tap RoomController.startGame Begnier");
			Assert.True(game.Active("FBLoginPopup"));
			Assert.False(game.Active("BetPanel"));
			// All 27 room counts are recorded, and 20 seconds later they must have changed.
			string[] rooms = Enumerable.Range(0, 27).Select(i => game.Text("RoomsUser[" + i + "]")).ToArray();
			game.Do("wait 20");
			Assert.NotEqual(rooms, Enumerable.Range(0, 27).Select(i => game.Text("RoomsUser[" + i + "]")).ToArray());
			// Continuing without a stake shows the warning. Button 15 is refused against the 20000
			// balance, while button 5 goes on to player selection.
			game.Do("tap PlayerAcheivementsHandler.PlayAsPrivate", "tap RoomController.startGame Begnier", "tap RoomController.ContinueBet");
			Assert.True(game.Active("BetPanel"));
			Assert.True(game.Active("DoNotSelectBet"));
			game.Do("tap RoomController.PlaceMyBet 15", "tap RoomController.ContinueBet");
			Assert.True(game.Active("NotEnoghCoins"));
			game.Do("tap RoomController.PlaceMyBet 5", "tap RoomController.ContinueBet", "wait 0.5");
			Assert.True(game.Active("SelectPlayer"));
			WaitFor(game, () => game.Scene == "ShootAndGoalKeeper", 15);
			Assert.Equal("ShootAndGoalKeeper", game.Scene);
			// The stake of button 5 is 100, taken from the starting 20000.
			Assert.Equal(20000 - 100, game.Int("CoinsCurruncy"));
			Assert.NotEqual("", multiPlayerData.instance.ComputerName);
			Assert.Equal(multiPlayerData.instance.ComputerName, game.Text("ComputerText"));
		}
	}

	[Fact]
	public void RoomCountsTurnRedOffline()
	{
		using (var game = new Game())
		{
			game.Do("tap Mydropdown.PlayOnline", "wait 1", "network off", "wait 5");
			Assert.True(game.Active("notConnectedToInternet"));
			// A green channel of 0 is the red colour used offline.
			Assert.Equal(0f, Engine.Named("RoomsUser[0]").GetComponent<Text>().color.g);
		}
	}

	[Theory]
	[InlineData(9, 200)]
	[InlineData(26, 500000)]
	public void BetButtonsMapToTheirStakes(int button, int stake)
	{
		using (var game = new Game())
		{
			GuestInLobby(game);
			game.Do("tap RoomController.startGame Pro", "tap RoomController.PlaceMyBet " + button);
			// The chosen stake is stored as BetPrice1.
			Assert.Equal(stake, game.Int("BetPrice1"));
		}
	}

	[Fact]
	public void AStakeEqualToTheBalanceIsRefused()
	{
		using (var game = new Game())
		{
			GuestInLobby(game);
			PlayerPrefs.SetInt("CoinsCurruncy", 10000);
			// Button 14 is a stake equal to the 10000 balance, and the balance is unchanged after
			// the refusal.
			game.Do("tap RoomController.startGame Pro", "tap RoomController.PlaceMyBet 14", "tap RoomController.ContinueBet");
			Assert.True(game.Active("NotEnoghCoins"));
			Assert.Equal(10000, game.Int("CoinsCurruncy"));
		}
	}

	/// <summary>Back in the lobby after a match with that result and stake.</summary>
	static void BackFromMatch(Game game, bool won, bool lost, int stake)
	{
		GuestInLobby(game);
		// Sets the statics a finished match would leave, then reloads RoomController with
		// CameFromGmeOver. The six-second wait lets the result be paid.
		RoomController.BetPrice = stake;
		RoomController.DidUserWin = won;
		RoomController.DidComputerWin = lost;
		RoomController.CameFromGmeOver = true;
		Engine.LoadLevel("RoomController");
		game.Do("wait 6");
	}

	[Theory]
	[InlineData(true, false, 2)]
	[InlineData(false, false, 1)]
	[InlineData(false, true, 0)]
	public void TheResultPaysTwiceTheStakeForAWinTheStakeForADrawAndNothingForALoss(bool won, bool lost, int times)
	{
		using (var game = new Game())
		{
			BackFromMatch(game, won, lost, 500);
			// With a 500 stake, a win adds 1000, a draw 500 and a loss nothing, and PlayerWinnings
			// records the same amount.
			Assert.Equal(20000 + 500 * times, game.Int("CoinsCurruncy"));
			Assert.Equal(500 * times, game.Int("PlayerWinnings"));
			Assert.True(game.Active("GameOverDialouge"));
		}
	}

	[Fact]
	public void AfterAMatchTheResultIsPaidAndARematchCanBeAskedAcceptedOrDeclined()
	{
		using (var game = new Game(3))
		{
			GuestInLobby(game);
			// Button 10 is a stake of 500, so the win below adds 2 × 500 = 1000 to the balance
			// read after the stake was taken.
			game.Do("tap RoomController.startGame Begnier", "tap RoomController.PlaceMyBet 10", "tap RoomController.ContinueBet");
			WaitFor(game, () => game.Scene == "ShootAndGoalKeeper", 15);
			int coins = game.Int("CoinsCurruncy");
			PlayToWin(game);
			Assert.Equal("RoomController", game.Scene);
			Assert.True(game.Active("GameOverDialouge"));
			game.Do("wait 6");
			Assert.True(RoomController.DidUserWin);
			Assert.Equal(coins + 1000, game.Int("CoinsCurruncy"));
			Assert.True(game.Active("userWin[2]"));
			game.Do("tap RoomController.userrematch", "wait 8");
			// Either the rematch has started or the dialog has closed; both count.
			Assert.True(game.Scene == "ShootAndGoalKeeper" || !game.Active("GameOverDialouge"));
		}
		using (var game = new Game())
		{
			BackFromMatch(game, false, true, 100);
			game.Do("tap RoomController.UserDecline");
			// A decline changes the button text, and the dialog closes 2.5 seconds later.
			// Accepting afterwards still starts a match and takes 100 from 20000, leaving 19900.
			Assert.Equal("Can’t play right now.", Engine.Named("rematchButton[2]").transform.GetChild(0).GetComponent<Text>().text);
			game.Do("wait 2.5");
			Assert.False(game.Active("GameOverDialouge"));
			game.Do("tap RoomController.UserAccept");
			WaitFor(game, () => game.Scene == "ShootAndGoalKeeper", 15);
			Assert.Equal("ShootAndGoalKeeper", game.Scene);
			Assert.Equal(19900, game.Int("CoinsCurruncy"));
		}
		using (var game = new Game())
		{
			BackFromMatch(game, false, true, 100);
			// A balance equal to the 100 stake is refused, as in AStakeEqualToTheBalanceIsRefused,
			// and no match starts.
			PlayerPrefs.SetInt("CoinsCurruncy", 100);
			game.Do("tap RoomController.UserAccept", "wait 5");
			Assert.True(game.Active("NotEnoghCoins"));
			Assert.Equal("RoomController", game.Scene);
			Assert.Equal(100, game.Int("CoinsCurruncy"));
		}
		using (var game = new Game())
		{
			BackFromMatch(game, true, false, 100);
			// Closing the panel and going to the main menu shows Girl there.
			game.Do("tap RoomController.hidegameoverpanel", "tap RoomController.GotoMainMenu", "wait 0.5");
			Assert.Equal("MainMenu", game.Scene);
			Assert.True(game.Active("Girl"));
		}
	}

	/// <summary>
	/// The prompts are tried in order (Facebook, free game, rating), and the interstitial ad comes
	/// when none is due. The free-game counter is stored as 8 - freeGame; for example, freeGame 2
	/// stores 6 and freeGame 9 stores -1.
	/// </summary>
	[Theory]
	[InlineData(2, 9, 9, "Facebookpopup")]
	[InlineData(9, 2, 9, "freegamepopup")]
	[InlineData(9, 9, 2, "rattingUIPanel")]
	[InlineData(9, 9, 9, "Ad: interstitial")]
	// The free game, due with the Facebook prompt, comes at the next check.
	[InlineData(2, 1, 9, "freegamepopup")]
	public void GameOverPromptsComeInTheirOrderByTheirCounters(int fbcounter, int freeGame, int rateCounter, string shown)
	{
		using (var game = new Game())
		{
			PlayerPrefs.SetInt("fbcounter", fbcounter);
			PlayerPrefs.SetInt("rateCounter", rateCounter);
			PlayerPrefs.SetString("adOneID", "CB");
			PlayerPrefs.SetInt("CBEnabled", 1);
			PlayerPrefs.SetInt("gameoverFGpopup", 8 - freeGame);
			PlayerPrefs.SetInt("gameoverFBcount", 1);
			PlayerPrefs.SetInt("gameovercount", 1);
			BackFromMatch(game, true, false, 10);
			// The ad is checked in the printed output, not as a visible object.
			if (shown.StartsWith("Ad"))
				Assert.Contains(shown, game.Output);
			else
				Assert.True(game.Active(shown));
		}
	}

	[Fact]
	public void RatingPaysOnceOpensTheStorePageAndNeedsTheNetwork()
	{
		using (var server = new Server())
		{
			// The ping image answers the connectivity check through the base passed as WWW_BASE.
			server.Files["connectivity.example/ping.png"] = Server.Png(1, 1);
			using (var game = new Game(1, ("WWW_BASE", server.Base)))
			{
				game.Do("tap Mydropdown.PlayOnline", "wait 1");
				PlayerPrefs.SetString("CanRate_", "YES");
				game.Do("tap RattingHandler.ShowRatePopup");
				Assert.True(game.Active("rattingUIPanel") && game.Active("Text_Reward") && !game.Active("Text_Simple"));
				game.Do("tap RattingHandler.RateLater");
				Assert.False(game.Active("rattingUIPanel"));
				// The first submit pays 2000 (20000 to 22000), marks the game rated and prints the
				// store address through Application.OpenURL.
				game.Do("tap RattingHandler.ShowRatePopup", "tap RattingHandler.Submit", "wait 0.1");
				Assert.Equal(22000, game.Int("CoinsCurruncy"));
				Assert.Equal("YES", game.Str("alreadyRated"));
				Assert.Contains("OpenURL: http://play.google.com/store/apps/details?id=", game.Output);
				Assert.False(game.Active("rattingUIPanel"));
				// A second submit pays nothing and shows the plain text. With the network off,
				// submit shows the offline button.
				game.Do("tap RattingHandler.ShowRatePopup", "tap RattingHandler.Submit", "wait 0.1");
				Assert.Equal(22000, game.Int("CoinsCurruncy"));
				Assert.True(game.Active("Text_Simple"));
				game.Do("network off", "tap RattingHandler.Submit", "wait 0.1");
				Assert.True(game.Active("internetOffButton"));
				PlayerPrefs.SetString("RatMgun", "YES");
				// RatMgun "YES" switches the dialog to its MG text.
				game.Do("tap RoomController.ControllRating");
				Assert.True(game.Active("text_MG") && !game.Active("text_simple") && game.Active("RateUsDialog"));
			}
		}
	}

	[Fact]
	public void TheTournamentNeedsAShareUnlessAllowedAndPaysFiveTimesTheStakeToItsWinner()
	{
		using (var game = new Game(2))
		{
			GuestInLobby(game);
			// With CanShowB4Rev "NO" and no share yet, the share popup appears instead of the bet
			// panel.
			PlayerPrefs.SetString("CanShowB4Rev", "NO");
			game.Do("tap RoomController.startGame Tournament");
			Assert.True(game.Active("sharefortournamentpopup"));
			Assert.False(game.Active("BetPanel3"));
			PlayerPrefs.SetString("Playerisshared", "YES");
			// Once shared, entry takes the 100 stake, leaving 19900.
			game.Do("tap RoomController.startGame Tournament", "tap RoomController.PlaceMyBet 5", "tap RoomController.ContinueBet", "wait 1");
			Assert.True(game.Active("tournament"));
			Assert.Equal(19900, game.Int("CoinsCurruncy"));
			WaitFor(game, () => game.Scene == "ShootAndGoalKeeper", 30);
			// Up to three rounds are played to win. The first win must set semifinal, and each
			// round waits up to 30 seconds for the next match or the result popup.
			for (int round = 0; round < 3 && game.Scene == "ShootAndGoalKeeper"; round++)
			{
				PlayToWin(game);
				Assert.Equal("RoomController", game.Scene);
				WaitFor(game, () => game.Scene == "ShootAndGoalKeeper" || game.Active("tournamentwon") || game.Active("tournamentLostpopup"), 30);
				if (round == 0) Assert.True(tournamentmanager.semifinal);
			}
			Assert.True(tournamentmanager.final);
			Assert.True(game.Active("tournamentwon"));
			Assert.Equal(3, game.Int("TournamentWon"));
			game.Do("tap tournamentmanager.tournamentwant");
			// Winning pays 500, five times the 100 stake.
			Assert.Equal(19900 + 500, game.Int("CoinsCurruncy"));
			Assert.True(game.Active("room"));
			game.Do("tap RoomController.startGame Begnier", "tap RoomController.PlaceMyBet 5", "tap RoomController.ContinueBet", "wait 0.5");
			Assert.True(game.Active("SelectPlayer"));
			// A normal match afterwards leaves no tournament round flags set.
			Assert.False(tournamentmanager.semifinal || tournamentmanager.final);
		}
	}

	[Fact]
	public void TheBracketDrawsEightPlayersWithTheirPhotosAndALostMatchLeavesNoNextMatch()
	{
		using (var server = new Server())
		{
			// Name lists come from OnlineTests.ServeNameLists through the same server.
			OnlineTests.ServeNameLists(server);
			using (var game = new Game(5, ("WWW_BASE", server.Base)))
			{
				game.Do("wait 1");
				GuestInLobby(game);
				game.Do("tap RoomController.startGame Tournament", "tap RoomController.PlaceMyBet 5", "tap RoomController.ContinueBet");
				// Cancelled while the photos download: the match waits for the draw.
				game.Do("tap tournamentmanager.Endtournament", "tap tournamentmanager.Cancel");
				Assert.Equal("RoomController", game.Scene);
				WaitFor(game, () => game.Active("ExittournamentBtn") && game.Text("Name8") != "", 30);
				string[] names = Enumerable.Range(1, 8).Select(i => game.Text("Name" + i)).ToArray();
				Assert.All(names, n => Assert.NotEqual("", n));
				Assert.Contains(multiPlayerData.instance.userName, names);
				// At least one of the eight slots shows the "face" sprite.
				Assert.Contains(Enumerable.Range(1, 8), i => Engine.Named("user" + i).GetComponent<Image>().sprite.name == "face");
				game.Do("tap tournamentmanager.Endtournament");
				Assert.True(game.Active("endtournamentpopup"));
				game.Do("tap tournamentmanager.Cancel");
				WaitFor(game, () => game.Scene == "ShootAndGoalKeeper", 10);
				Assert.Equal("ShootAndGoalKeeper", game.Scene);
				// The player does nothing here, so the match runs out as a loss and ends with
				// Computerwin.
				WaitFor(game, () => game.Scene != "ShootAndGoalKeeper", 300);
				Assert.Equal("RoomController", game.Scene);
				Assert.True(tournamentmanager.Computerwin);
				// Ten more seconds stay in RoomController with the bracket open, so no next match
				// follows a loss.
				game.Do("wait 10");
				Assert.Equal("RoomController", game.Scene);
				Assert.True(game.Active("tournament"));
				// Confirming the exit returns to the rooms with the stake still spent.
				game.Do("tap tournamentmanager.Endtournament", "tap tournamentmanager.confirm");
				Assert.True(game.Active("room"));
				Assert.Equal(19900, game.Int("CoinsCurruncy"));
			}
		}
	}

	[Fact]
	public void LeavingOrLosingTheTournamentClearsItsRounds()
	{
		using (var game = new Game())
		{
			GuestInLobby(game);
			// Each of the two ways out is tried after forcing every round flag true, and both must
			// clear them all.
			foreach (string[] close in new[] { new[] { "tap tournamentmanager.Endtournament", "tap tournamentmanager.confirm" }, new[] { "tap tournamentmanager.tournamentLost" } })
			{
				game.Do("tap RoomController.startGame Tournament", "tap RoomController.PlaceMyBet 5", "tap RoomController.ContinueBet", "wait 2");
				// As back from the final.
				tournamentmanager.semifinal = tournamentmanager.final = tournamentmanager.camefromtournamentgameover = true;
				game.Do(close);
				game.Do("wait 10");
				Assert.Equal("RoomController", game.Scene);
				Assert.True(game.Active("room"));
				Assert.False(game.Active("tournament"));
				Assert.False(tournamentmanager.loadtournament || tournamentmanager.semifinal || tournamentmanager.final || tournamentmanager.camefromtournamentgameover);
			}
			// After that, a normal match still reaches player selection. The lost-connection end
			// must clear loadtournament too.
			game.Do("tap RoomController.startGame Begnier", "tap RoomController.PlaceMyBet 5", "tap RoomController.ContinueBet", "wait 0.5");
			Assert.True(game.Active("SelectPlayer"));
			tournamentmanager.loadtournament = true;
			game.Do("tap tournamentmanager.tournamentendedlostconnection");
			Assert.False(tournamentmanager.loadtournament);
		}
	}

	[Fact]
	public void AMatchQuitOrPausedInTheTournamentLeavesItSoANewEntryStartsAtRoundOne()
	{
		using (var game = new Game(3))
		{
			GuestInLobby(game);
			string[] names = { "match1name", "match2name", "match3name", "match4name", "semi1name", "semi2name" };
			// Each tuple says whether to leave from inside the next match or from the lobby, and
			// which commands do it. The last entry has no commands and only checks that a fresh
			// entry's bracket names are empty.
			foreach (var (inMatch, leave) in new[] { (true, new[] { "tap uniformcontroller.QuitGame", "tap uniformcontroller.OnQuit" }), (true, new[] { "pause", "resume" }), (false, new[] { "pause", "resume" }), (false, null) })
			{
				game.Do("tap RoomController.startGame Tournament", "tap RoomController.PlaceMyBet 5", "tap RoomController.ContinueBet", "wait 2");
				Assert.All(names, n => Assert.Equal("", game.Text(n)));
				if (leave == null) break;
				WaitFor(game, () => game.Scene == "ShootAndGoalKeeper", 30);
				PlayToWin(game);
				// After a win inside the tournament, the next match must start and set semifinal
				// before the player leaves.
				if (inMatch)
					WaitFor(game, () => game.Scene == "ShootAndGoalKeeper", 30);
				Assert.True(inMatch ? tournamentmanager.semifinal : game.Scene == "RoomController");
				game.Do(leave);
				game.Do("wait 2");
				Assert.True(inMatch ? game.Active("room") : !game.Active("tournament"));
			}
			// Four entries at 100 each take 400 from 20000, leaving 19600.
			Assert.Equal(19600, game.Int("CoinsCurruncy"));
		}
	}

	[Fact]
	public void AFacebookPlayersBracketIsKeptBetweenRounds()
	{
		using (var server = new Server())
		{
			server.Files["pictures.example/me.png"] = Server.Png(50, 50);
			// The Facebook user "Ann Lee" appears in the bracket once, as "Ann". The eight names
			// must be identical after a round is won.
			using (var game = new Game(2, ("WWW_BASE", server.Base), ("FB_USER_NAME", "Ann Lee"), ("FB_USER_PICTURE", "https://pictures.example/me.png")))
			{
				game.Do("tap Mydropdown.PlayOnline", "wait 1", "tap FacebookManager.OnFBButtonClick", "wait 1");
				game.Do("tap RoomController.startGame Tournament", "tap RoomController.PlaceMyBet 5", "tap RoomController.ContinueBet");
				WaitFor(game, () => game.Active("ExittournamentBtn") && game.Text("Name8") != "", 30);
				string[] names = Enumerable.Range(1, 8).Select(i => game.Text("Name" + i)).ToArray();
				Assert.Single(names, "Ann");
				WaitFor(game, () => game.Scene == "ShootAndGoalKeeper", 30);
				PlayToWin(game);
				game.Do("wait 3");
				Assert.Equal("RoomController", game.Scene);
				Assert.Equal(names, Enumerable.Range(1, 8).Select(i => game.Text("Name" + i)).ToArray());
			}
		}
	}
}
