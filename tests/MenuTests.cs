/*
 * Checks the main menu through the harness: the start sequence with saved prefs, each menu
 * button's scene or popup, the store panel and the mini game links. Output logged after a recorded
 * length is cut out with Substring, so a check sees only what the step under test logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartShowsTheMainMenuWithItsIdleClipsAndSavedFlags()
	{
		using (var game = new Game())
		{
			// Prefs are set before Host.Start so the start reads them. The output length is taken
			// first so the clip check skips earlier logs.
			PlayerPrefs.SetString("MiniGameIsLive2", "YES");
			PlayerPrefs.SetFloat("volumeMusic", 0.4f);
			int before = game.Output.Length;
			Host.Start();
			game.Do("wait 12");
			Assert.Equal("MainMenu", game.Scene);
			Assert.True(game.Active("MiniGame2"));
			Assert.False(game.Active("MiniGame1"));
			Assert.Equal(0.4f, Engine.Named("slider").GetComponent<UnityEngine.UI.Slider>().value);
			// Only the animation lines for Players[1] count. The second and third must name
			// playeranim[1] and then playeranim[0].
			string[] clips = game.Output.Substring(before).Split('\n').Where(l => l.StartsWith("Animation Players[1]")).ToArray();
			Assert.True(clips.Length >= 4);
			Assert.Contains("playeranim[1]", clips[1]);
			Assert.Contains("playeranim[0]", clips[2]);
		}
	}

	[Fact]
	public void PlayOnlineLoadsTheLobbyWithTheFirstGrant()
	{
		using (var game = new Game())
		{
			game.Do("tap Mydropdown.PlayOnline", "wait 1");
			Assert.Equal("RoomController", game.Scene);
			// A first visit to the lobby holds 20000 coins.
			Assert.Equal(20000, game.Int("CoinsCurruncy"));
		}
	}

	[Fact]
	public void PlayOnlineOfflineShowsTheNoticeAndStays()
	{
		using (var game = new Game())
		{
			// With the network off, the lobby is not loaded and the not-connected notice shows
			// instead.
			game.Do("network off", "tap Mydropdown.PlayOnline", "wait 1");
			Assert.Equal("MainMenu", game.Scene);
			Assert.True(game.Active("NotConnectedToInternet"));
		}
	}

	[Fact]
	public void PlayOfflineLoadsPractice()
	{
		using (var game = new Game())
		{
			game.Do("tap Mydropdown.PlayOffline", "wait 1");
			Assert.Equal("Shoot", game.Scene);
		}
	}

	[Fact]
	public void StoreOpensOnItsFirstTabAndClosesBackToTheIdleClips()
	{
		using (var game = new Game())
		{
			// The store opens with only the first scroll of AllScroles showing. Closing it logs
			// the playeranim[0] clip again.
			game.Do("tap StoreManager.OpenStore");
			Assert.True(game.Active("Store"));
			Assert.True(game.Active("AllScroles[0]"));
			Assert.False(game.Active("AllScroles[1]"));
			int before = game.Output.Length;
			game.Do("tap StoreManager.CloseStore");
			Assert.False(game.Active("Store"));
			Assert.Contains("Animation Players[1]: playeranim[0]", game.Output.Substring(before));
		}
	}

	[Fact]
	public void MiniGamePopupOpensAndNoUrlOpensNothing()
	{
		using (var game = new Game())
		{
			// Without a saved MiniGameUrl1 the open button logs no OpenURL. Once the pref is set,
			// the same tap opens that address.
			game.Do("tap MainGameControler.OpenMiniGamepopup1", "tap MainGameControler.OpenMiniGam1");
			Assert.True(game.Active("MiniGamepopup1"));
			Assert.DoesNotContain("OpenURL", game.Output);
			PlayerPrefs.SetString("MiniGameUrl1", "https://games.example/one");
			game.Do("tap MainGameControler.OpenMiniGam1");
			Assert.Contains("OpenURL: https://games.example/one", game.Output);
		}
	}
}
