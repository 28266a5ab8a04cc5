/*
 * Drives the penalty match through the test harness and checks what it leaves behind. Each test
 * reaches the match scene one of two ways: IntoMatch goes through the lobby's bet flow, and
 * MatchScene loads the scene directly. It then feeds taps, touches, swipes and waits through
 * game.Do. It checks the static state of ShootAndGoalKeeper and the keeper and ball classes, the
 * saved prefs, and the logged output. Several tests set those static fields before the scene
 * reaches the point that reads them. Every polling loop has a bounded count, so a stuck scene ends
 * in a failed assertion rather than a hang.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MatchTests
{
	/// <summary>The lobby's way into a match: a guest login, a bet, ContinueBet.</summary>
	static void IntoMatch(Game game, string level)
	{
		// The steps run in the order the lobby needs them: the online menu loads the lobby, the
		// private table is picked, then the level and a bet with argument 3 are chosen, and
		// ContinueBet leaves for the match.
		game.Do("tap Mydropdown.PlayOnline", "wait 1", "tap PlayerAcheivementsHandler.PlayAsPrivate",
			"tap RoomController.startGame " + level, "tap RoomController.PlaceMyBet 3", "tap RoomController.ContinueBet");
		// Polls for up to twenty one-second waits. The assertion after the loop passes the harness
		// output as its message, so a failed scene switch shows what the game logged.
		for (int i = 0; i < 20 && game.Scene != "ShootAndGoalKeeper"; i++)
			game.Do("wait 1");
		Assert.True("ShootAndGoalKeeper" == game.Scene, game.Output);
	}

	/// <summary>Loads the match scene alone and waits for the first turn to begin.</summary>
	static void MatchScene(Game game)
	{
		// Loading directly skips the lobby, so no bet or login is set up. The three-second wait
		// lets the scene start its first turn.
		Engine.LoadLevel("ShootAndGoalKeeper");
		game.Do("wait 3");
	}

	[Fact]
	public void WholeMatchFromTheBetToTheLobbysResult()
	{
		using (var game = new Game(3))
		{
			IntoMatch(game, "Begnier");
			// The player kicks at each whistle.
			for (int i = 0; i < 2000 && game.Scene == "ShootAndGoalKeeper"; i++)
			{
				// Swipes only when it is the player's turn to shoot, the turn timer runs and the
				// ball is not in flight, so no swipe lands in a keeper turn or mid-kick. The
				// practice test shows this same swipe, from 640,100 to 940,300, logging Kick
				// toward 3.00, 1.50.
				if (ShootAndGoalKeeper.isshoter && !ShootAndGoalKeeper.instance.Stoptimer && !Shoot.share.flying)
					game.Do("swipe 640 100 940 300");
				game.Do("wait 0.1");
				// Once both sides have taken five kicks, and before the scene leaves, the fifth
				// goal marker on each side must be showing.
				if (ShootAndGoalKeeper.PlayerShootno == 5 && ShootAndGoalKeeper.ComputerShootno == 5 && game.Scene == "ShootAndGoalKeeper")
					Assert.True(game.Active("playergoals[4]") && game.Active("Computergoals[4]"));
			}
			// After five kicks each, the match returns to the lobby scene. One Kick toward line is
			// logged per kick, for player and computer alike, which gives ten.
			Assert.Equal("RoomController", game.Scene);
			Assert.Equal(5, ShootAndGoalKeeper.PlayerShootno);
			Assert.Equal(5, ShootAndGoalKeeper.ComputerShootno);
			Assert.Equal(10, Regex.Matches(game.Output, "Kick toward").Count);
			// Each of the computer's five kicks comes in a keeper turn of the player's, after its whistle.
			Assert.Equal(5, Regex.Matches(game.Output, "BeGoalKeeper((?!BeShooter|Kick).)*whistlesound((?!BeShooter|Kick).)*Computer shoots", RegexOptions.Singleline).Count);
			// One game is counted and the player's goals are saved. Both win flags follow the
			// final score, so a level score leaves both false.
			Assert.Equal(1, game.Int("TotalgamesPlayed"));
			Assert.Equal(ShootAndGoalKeeper.PlayerGoal, game.Int("PlayerGoal"));
			Assert.Equal(ShootAndGoalKeeper.PlayerGoal > ShootAndGoalKeeper.ComputerGoal, RoomController.DidUserWin);
			Assert.Equal(ShootAndGoalKeeper.PlayerGoal < ShootAndGoalKeeper.ComputerGoal, RoomController.DidComputerWin);
		}
	}

	[Fact]
	public void ProKeeperDivesWithTheButtonsAndSuperShoesMakeItFaster()
	{
		using (var game = new Game(4))
		{
			IntoMatch(game, "Pro");
			// Waits up to thirty seconds, in half-second steps, until the player is the keeper and
			// the keeper input is active.
			for (int i = 0; i < 60 && !(ShootAndGoalKeeper.isgoalkeeper && game.Active("inputmanager")); i++)
				game.Do("wait 0.5");
			Rect left = Scenes.KeeperButtons["JumpLeft"];
			// Each dive starts from putBack, so both readings begin at the same spot. With fast
			// shoes off, the hands must pass -0.5 within 0.2 s. With them on, the hands must be
			// further left after the same time.
			GoalKeeperHorizontalFly2.FastShoesActive = false;
			GoalKeeperHorizontalFly2.share.putBack();
			// Touches 10 units inside the corner of the JumpLeft button's rect.
			game.Do("touch " + (left.x + 10) + " " + (left.y + 10), "wait 0.2");
			float slow = GoalKeeperHorizontalFly2.share.handsAt.x;
			Assert.True(slow < -0.5f);
			GoalKeeperHorizontalFly2.FastShoesActive = true;
			GoalKeeperHorizontalFly2.share.putBack();
			game.Do("touch " + (left.x + 10) + " " + (left.y + 10), "wait 0.2");
			Assert.True(GoalKeeperHorizontalFly2.share.handsAt.x < slow);
		}
	}

	[Fact]
	public void TheBeginnersKeeperStepsSidewaysToTheTouchAndDoesNotDive()
	{
		using (var game = new Game())
		{
			MatchScene(game);
			for (int i = 0; i < 40 && !ShootAndGoalKeeper.isgoalkeeper; i++)
				game.Do("wait 0.5");
			// A touch at 940,600 brings the beginner keeper's hands to 3,1 within a second,
			// compared to two decimal places. The height staying at 1 is what shows no dive.
			game.Do("touch 940 600", "wait 1");
			Assert.Equal(3f, GoalKeeperHorizontalFly.share.handsAt.x, 2);
			Assert.Equal(1f, GoalKeeperHorizontalFly.share.handsAt.y, 2);
		}
	}

	[Fact]
	public void PracticeKicksAndTheBallComesBack()
	{
		using (var game = new Game(5))
		{
			game.Do("tap Mydropdown.PlayOffline", "wait 1.2");
			// Offline play opens practice with the keeper level at 3.
			Assert.Equal(3, GoalKeeperLevel.share.level);
			game.Do("swipe 640 100 940 300", "wait 1");
			Assert.Contains("Kick toward 3.00, 1.50", game.Output);
			Assert.True(game.Output.Contains("Goal!") || game.Output.Contains("Saved!"));
			game.Do("wait 2");
			// After two more seconds the ball is back at the kick spot's depth.
			Assert.Equal(Shoot.spot.z, Shoot.share.transform.position.z);
			// Swiping from 640,100 to 540,200 logs -1.00, 0.50, against 3.00, 1.50 for the swipe
			// to 940,300.
			game.Do("swipe 640 100 540 200", "wait 1");
			Assert.Contains("Kick toward -1.00, 0.50", game.Output);
			// Pause sets timeScale to 0, and resume restores it to 1 before Home returns to the
			// main menu.
			game.Do("tap levelcontroler.PauseGame");
			Assert.Equal(0f, Time.timeScale);
			game.Do("tap levelcontroler.ResumeGame", "tap levelcontroler.Home", "wait 0.1");
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal("MainMenu", game.Scene);
		}
	}

	[Fact]
	public void KeeperSavesWhatItReachesAndTheTopCornerAndWideShotsAreNot()
	{
		using (var game = new Game())
		{
			game.Do("tap Mydropdown.PlayOffline", "wait 1.2", "tap GoalKeeperLevel.setLevel 10");
			// At level 10 the keeper reaches a kick at 1,1, but a kick at 3.4,2.3 beats it and one
			// at 4.5,1 is missed. Each result is read after 0.6 s. The 3 s wait that follows is
			// longer than the two seconds the ball takes to return in practice.
			Shoot.share.kick(new Vector3(1f, 1f, 0f));
			game.Do("wait 0.6");
			Assert.Contains("Saved!", game.Output);
			game.Do("wait 3");
			Shoot.share.kick(new Vector3(3.4f, 2.3f, 0f));
			game.Do("wait 0.6");
			Assert.Contains("Goal!", game.Output);
			game.Do("wait 3");
			Shoot.share.kick(new Vector3(4.5f, 1f, 0f));
			game.Do("wait 0.6");
			Assert.Contains("Missed!", game.Output);
		}
	}

	[Fact]
	public void HelpFlagsMakeTheComputerMissAndItsKeeperDiveWrongOrLate()
	{
		using (var game = new Game())
		{
			MatchScene(game);
			// Each help flag is consumed by the shot or dive it affects. The False checks confirm
			// it is cleared after one use.
			ShootAndGoalKeeper.isWrongShot = true;
			ShootAI.shareAI.shoot();
			game.Do("wait 0.6");
			Assert.Contains("Missed!", game.Output);
			Assert.False(ShootAndGoalKeeper.isWrongShot);

			GoalKeeperHorizontalFly keeper = GoalKeeperHorizontalFly.share;
			// The keeper is put under AI control at level 10. Ball and keeper are put back before
			// each kick so that each reading starts from rest.
			GoalKeeperLevel.share.setLevel(10);
			keeper.IsAIControl = true;
			Shoot.share.putBack();
			keeper.putBack();
			ShootAndGoalKeeper.isWrongJump = true;
			Shoot.share.kick(new Vector3(1.5f, 1f, 0f));
			game.Do("wait 0.3");
			// With isWrongJump set, the keeper's hands go left, away from a kick aimed at x 1.5.
			Assert.True(keeper.handsAt.x < 0f);
			Assert.False(ShootAndGoalKeeper.isWrongJump);

			Shoot.share.putBack();
			keeper.putBack();
			ShootAndGoalKeeper.isSlowJump = true;
			Shoot.share.kick(new Vector3(1.5f, 1f, 0f));
			game.Do("wait 0.3");
			// With isSlowJump set, the hands have not moved at all 0.3 s after the kick.
			Assert.Equal(0f, keeper.handsAt.x);
			Assert.False(ShootAndGoalKeeper.isSlowJump);
		}
	}

	[Fact]
	public void NoSwipeInSixSecondsIsAMiss()
	{
		using (var game = new Game())
		{
			MatchScene(game);
			// If the first turn is the computer's, five more seconds pass before the player
			// shoots.
			if (!ShootAndGoalKeeper.isshoter)
				game.Do("wait 5");
			Assert.True(ShootAndGoalKeeper.isshoter);
			int shots = ShootAndGoalKeeper.PlayerShootno;
			// 6.5 seconds covers the six-second limit. The timeout counts as a shot and turns on
			// the first child of that shot's marker.
			game.Do("wait 6.5");
			Assert.Contains("Time up: no shot", game.Output);
			Assert.Equal(shots + 1, ShootAndGoalKeeper.PlayerShootno);
			Assert.True(game.Active("playergoals[" + shots + "]/0"));
		}
	}

	[Fact]
	public void ATournamentDrawGoesToSuddenDeathUntilOneSideLeads()
	{
		using (var game = new Game(7))
		{
			// Set before the scene loads.
			tournamentmanager.loadtournament = true;
			MatchScene(game);
			// Forces a 2-2 score with one kick left: the side whose turn it is has four kicks, the
			// other has five. When the computer kicks last, isWrongShot makes it miss, so the
			// score stays level.
			ShootAndGoalKeeper.PlayerGoal = ShootAndGoalKeeper.ComputerGoal = 2;
			if (ShootAndGoalKeeper.isshoter)
			{
				ShootAndGoalKeeper.PlayerShootno = 4;
				ShootAndGoalKeeper.ComputerShootno = 5;
			}
			else
			{
				ShootAndGoalKeeper.PlayerShootno = 5;
				ShootAndGoalKeeper.ComputerShootno = 4;
				ShootAndGoalKeeper.isWrongShot = true;
			}
			for (int i = 0; i < 30 && !game.Active("DrawPopup"); i++)
				game.Do("wait 0.5");
			Assert.True(game.Active("DrawPopup"));
			game.Do("wait 3");
			// After the draw popup, IsDraw holds and kicks go on in pairs. The loop ends when the
			// kick counts are equal and above five and the goals differ. The tournament win flag
			// then follows that score.
			Assert.True(ShootAndGoalKeeper.IsDraw);
			for (int i = 0; i < 200 && game.Scene == "ShootAndGoalKeeper"; i++)
			{
				if (ShootAndGoalKeeper.isshoter && !ShootAndGoalKeeper.instance.Stoptimer && !Shoot.share.flying)
					game.Do("swipe 640 100 940 300");
				game.Do("wait 0.5");
			}
			Assert.Equal("RoomController", game.Scene);
			Assert.True(ShootAndGoalKeeper.PlayerShootno > 5);
			Assert.Equal(ShootAndGoalKeeper.PlayerShootno, ShootAndGoalKeeper.ComputerShootno);
			Assert.NotEqual(ShootAndGoalKeeper.PlayerGoal, ShootAndGoalKeeper.ComputerGoal);
			Assert.Equal(ShootAndGoalKeeper.PlayerGoal > ShootAndGoalKeeper.ComputerGoal, tournamentmanager.playerwin);
		}
	}
}
