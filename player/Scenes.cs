// The scene table: what Unity's scene files would hold, in build order. Each scene lists its
// objects with their scripts, the objects that start hidden, and the few inspector values that a
// job cannot run without; the engine stand-in fills every other reference by field name.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static readonly List<SceneDef> Table = new List<SceneDef>
	{
		new SceneDef { Names = new[] { "MainMenu" }, Objects = MainMenu },
		new SceneDef { Names = new[] { "RoomController", "MultiPlayer" }, Objects = Lobby },
		new SceneDef { Names = new[] { "ShootAndGoalKeeper" }, Objects = Match },
		new SceneDef { Names = new[] { "Shoot" }, Objects = Practice },
	};

	static SceneObject On(string name, params Type[] scripts) { return new SceneObject { Name = name, Scripts = scripts }; }

	static SceneObject Off(string name, params Type[] scripts) { return new SceneObject { Name = name, Scripts = scripts, Active = false }; }

	static IEnumerable<SceneObject> Hidden(params string[] names) { return names.Select(n => Off(n)); }

	static IEnumerable<string> Numbered(string name, int from, int to) { return Enumerable.Range(from, to - from + 1).Select(i => name + i); }

	static IEnumerable<string> Indexed(string name, int count) { return Enumerable.Range(0, count).Select(i => name + "[" + i + "]"); }

	/// <summary>Places those objects in the parent: they show while it is open.</summary>
	static void Under(string parent, IEnumerable<string> children)
	{
		foreach (string child in children) Engine.Named(child).transform.parent = Engine.Named(parent).transform;
	}

	/// <summary>A script whose fields (field, object, field, object...) name objects that the scene
	/// holds under other names: one object each.</summary>
	static SceneObject Sharing(string name, Type script, params string[] fieldsAndObjects)
	{
		return new SceneObject
		{
			Name = name, Scripts = new[] { script },
			Setup = g =>
			{
				for (int i = 0; i < fieldsAndObjects.Length; i += 2)
					script.GetField(fieldsAndObjects[i]).SetValue(g.GetComponent(script), Engine.Named(fieldsAndObjects[i + 1]));
			}
		};
	}

	static List<SceneObject> MainMenu()
	{
		var list = new List<SceneObject>
		{
			On("MainGameControler", typeof(MainGameControler)),
			On("Mydropdown", typeof(Mydropdown)),
			Sharing("StoreManager", typeof(StoreManager), "store", "Store", "Players", "MYPlayers"),
			On("InAppPurchaseHandler", typeof(InAppPurchaseHandler)),
			On("specielPackManager", typeof(specielPackManager)),
			new SceneObject
			{
				// Its countdown has texts of its own, apart from the deal countdown's of the same names.
				Name = "hourmanager", Scripts = new[] { typeof(hourmanager) },
				Setup = g =>
				{
					hourmanager hours = g.GetComponent<hourmanager>();
					hours.Hours = Engine.Named("MiniGameMinutesLeft").GetComponent<UnityEngine.UI.Text>();
					hours.Minutes = Engine.Named("MiniGameSecondsLeft").GetComponent<UnityEngine.UI.Text>();
				}
			},
			On("minigamedtaecontroler", typeof(minigamedtaecontroler)),
			On("soundManager", typeof(soundManager)),
			On("DoRatting", typeof(DoRatting)),
			On("GameSbrData", typeof(GameSbrData)),
			On("DownloadAndManipulate", typeof(DownloadAndManipulate)),
			On("AdManager", typeof(AdManager)),
			On("facebookcontroler", typeof(facebookcontroler)),
			On("checkforreview", typeof(checkforreview)),
			Off("AutoHidePopup", typeof(selffhide)),
			// The store's tabs: their views and buttons.
			new SceneObject { Name = "Store", Active = false, Setup = g => Under("Store", Indexed("AllScroles", Engine.ArrayLength).Concat(Indexed("AllButtons", Engine.ArrayLength))) },
		};
		list.AddRange(Indexed("AllScroles", Engine.ArrayLength).Concat(Indexed("AllButtons", Engine.ArrayLength)).Select(n => On(n)));
		list.AddRange(Hidden("notconnectedtointernet", "NotConnectedToInternet", "purchasepopup", "NotEnoughCoins",
			"specielPackpanel", "oneTimeOffer", "minigamepanel", "notification", "OnlineCheck", "OfflineCheck"));
		list.AddRange(Hidden(Numbered("MiniGamepopup", 1, 8).ToArray()));
		return list;
	}

	static List<SceneObject> Lobby()
	{
		var list = new List<SceneObject>
		{
			new SceneObject
			{
				Name = "RoomController", Scripts = new[] { typeof(RoomController) },
				Setup = g =>
				{
					// Room user counts when the free-game flag is on: 10 to 19 users, plus up to 4.
					RoomController rooms = g.GetComponent<RoomController>();
					rooms.minnoofuser = Enumerable.Repeat(10, Engine.ArrayLength).ToArray();
					rooms.maxnoofuser = Enumerable.Repeat(20, Engine.ArrayLength).ToArray();
					rooms.alternatevalue = Enumerable.Repeat(5, Engine.ArrayLength).ToArray();
				}
			},
			On("RateUsHanddler", typeof(RateUsHanddler)),
			On("RattingHandler", typeof(RattingHandler)),
			On("multiPlayerData", typeof(multiPlayerData)),
			On("FacebookManager", typeof(FacebookManager)),
			Sharing("Facebookhandler", typeof(Facebookhandler), "shareforpanel", "sharefortournamentpopup"),
			On("facebookShareManager", typeof(facebookShareManager)),
			Sharing("PlayerAcheivementsHandler", typeof(PlayerAcheivementsHandler), "LoginToFBpopup", "FBLoginPopup"),
			On("iconchanger", typeof(iconchanger)),
			new SceneObject
			{
				Name = "MultiPlayerShopManager", Scripts = new[] { typeof(MultiPlayerShopManager) },
				// The gun entries sit on panels that the shop turns and shows; the gun selection and
				// the lock overlays are on the gun shop's screen. The 20 gun details end with the
				// all-guns pack.
				Setup = g =>
				{
					Under("gunSelectionDetailPanel", Indexed("gunSelectionDetail", Engine.ArrayLength));
					g.GetComponent<MultiPlayerShopManager>().gunDetails = Indexed("gunDetails", 20).Select(Engine.Named).ToArray();
					Under("gunDetailsPanel", Indexed("gunDetails", 20));
					Under("gunSelectScreen", Indexed("gunsLockedImages", 22).Concat(new[] { "gunSelectionDetailPanel" }));
				}
			},
			On("tournamentdata", typeof(tournamentdata)),
			On("AdManager", typeof(AdManager)),
			On("soundManager", typeof(soundManager)),
			new SceneObject
			{
				// The bracket is on the tournament panel.
				Name = "tournament", Scripts = new[] { typeof(tournamentmanager) }, Active = false,
				Setup = g => Under("tournament", new[] { "user", "Name" }.SelectMany(n => Numbered(n, 1, 8))
					.Concat(Enumerable.Range(1, 4).SelectMany(i => new[] { "match" + i + "winner", "match" + i + "name" }))
					.Concat(new[] { "semi1winner", "semi2winner", "semi1name", "semi2name", "finalwinner", "finalwinnername", "MatchProgressText", "ExittournamentBtn" }))
			},
			Off("connecting", typeof(connecting)),
			Off("gunSelectionDetailPanel"),
		};
		list.AddRange(Indexed("gunSelectionDetail", Engine.ArrayLength).Concat(Indexed("gunsLockedImages", 22)).Select(n => On(n)));
		list.AddRange(Hidden("BetPanel", "BetPanel2", "BetPanel3", "NotEnoghCoins", "notConnectedToInternet", "FBLoginPopup",
			"GameOverDialouge", "sharefortournamentpopup", "DoNotSelectBet", "SelectPlayer", "whitebackground", "drawtxt",
			"text_simple", "text_MG", "text_gun", "RateUsDialog", "store", "fbloginpanel", "noconnected", "AlreadyLoggedin",
			"FbConnecting", "EnterNamePopup", "xpsharepopup", "Facebookpopup",
			"freegamepopup", "rattingUIPanel", "internetOffButton", "FBSHarePopup", "popupForFreeGameDownload", "iconscroll",
			"endtournamentpopup", "tournamentwon", "tournamentLostpopup", "gunSelectScreen", "gunUnlockPopup", "shopMenuPanel",
			"sideMenuScrollBar", "mapWorlds"));
		list.AddRange(Hidden(Numbered("MiniGamepopup", 1, 5).Concat(Indexed("userWin", 3)).Concat(Indexed("ComputerWin", 3)).ToArray()));
		return list;
	}

	/// <summary>The pro keeper's on-screen buttons, in screen pixels from the bottom left of a
	/// 1280 x 720 screen: side steps in the lower corners, the eight dives in a grid around the goal.</summary>
	public static readonly Dictionary<string, Rect> KeeperButtons = new Dictionary<string, Rect>
	{
		{ "TouchMoveLeft", new Rect(20, 20, 120, 120) }, { "TouchMoveRight", new Rect(1140, 20, 120, 120) },
		{ "JumpMidleftup", new Rect(340, 420, 200, 120) }, { "JumpUp", new Rect(540, 420, 200, 120) }, { "JumpMidRightup", new Rect(740, 420, 200, 120) },
		{ "JumpLeft", new Rect(340, 300, 200, 120) }, { "jumpRight", new Rect(740, 300, 200, 120) },
		{ "JumpMidleftDown", new Rect(340, 180, 200, 120) }, { "JumpDown", new Rect(540, 180, 200, 120) }, { "JumpMidRightDown", new Rect(740, 180, 200, 120) },
	};

	/// <summary>The zones GoalKeeper2 poses toward, in its order: top left, top right, left, right,
	/// bottom left, bottom right, up, down (metres on the goal plane).</summary>
	static readonly Vector3[] zones =
	{
		new Vector3(-2.5f, 2f, 0f), new Vector3(2.5f, 2f, 0f), new Vector3(-2.5f, 1f, 0f), new Vector3(2.5f, 1f, 0f),
		new Vector3(-2.5f, 0.3f, 0f), new Vector3(2.5f, 0.3f, 0f), new Vector3(0f, 2f, 0f), new Vector3(0f, 0.3f, 0f),
	};

	static List<SceneObject> Match()
	{
		var list = new List<SceneObject>
		{
			On("ShootAndGoalKeeper", typeof(ShootAndGoalKeeper)),
			On("uniformcontroller", typeof(uniformcontroller)),
			On("soundManager", typeof(soundManager)),
			On("MultiplayerControler", typeof(MultiplayerControler)),
			On("chattext", typeof(chattext)),
			On("pausemanager", typeof(pausemanager)),
			On("AdManager", typeof(AdManager)),
			On("multiPlayerData", typeof(multiPlayerData)),
			new SceneObject
			{
				Name = "GoalKeeper_2", Scripts = new[] { typeof(GoalKeeper2), typeof(GoalKeeperHorizontalFly2), typeof(Animator) },
				Setup = g => g.GetComponent<GoalKeeper2>().positions = zones.Select((p, i) =>
				{
					Transform t = Engine.Named("positions[" + i + "]").transform;
					t.position = p;
					return t;
				}).ToArray()
			},
			On("GoalKeeper_1", typeof(GoalKeeperHorizontalFly)),
			On("GoalKeeperClone", typeof(GoalKeeperClone)),
			On("FootBall", typeof(Shoot)),
			On("BallTarget", typeof(BallTarget)),
			On("GoalDetermine", typeof(GoalDetermine)),
			On("ShootAI", typeof(ShootAI)),
			On("ShootAIDebug", typeof(ShootAIDebug)),
			On("SwitchCamera", typeof(SwitchCamera)),
			On("DemoGoalKeeper", typeof(DemoGoalKeeper)),
			On("GoalKeeperLevel", typeof(GoalKeeperLevel)),
			new SceneObject
			{
				Name = "inputmanager", Scripts = new[] { typeof(FPSInputControllerMobile2) },
				Setup = g =>
				{
					FPSInputControllerMobile2 input = g.GetComponent<FPSInputControllerMobile2>();
					foreach (var button in KeeperButtons)
						typeof(FPSInputControllerMobile2).GetField(button.Key).SetValue(input, new TouchScreenVal(button.Value));
				}
			},
			Off("ChatPopup", typeof(chatboxdisable)),
			Off("ComputerChatpopup", typeof(chatboxdisable)),
			Off("TextScroll", typeof(chatviewDisable)),
		};
		list.AddRange(Hidden("DrawPopup", "QuitGamePanel", "lostconnection", "LostGame", "chatpopup", "chat", "Closetextscroll", "FatsShoes"));
		list.AddRange(Hidden(Indexed("playergoals", 5).Concat(Indexed("Computergoals", 5)).ToArray()));
		return list;
	}

	static List<SceneObject> Practice()
	{
		return new List<SceneObject>
		{
			On("levelcontroler", typeof(levelcontroler)),
			On("soundManager", typeof(soundManager)),
			On("FootBall", typeof(Shoot)),
			On("BallTarget", typeof(BallTarget)),
			On("GoalDetermine", typeof(GoalDetermine)),
			new SceneObject { Name = "GoalKeeper_1", Scripts = new[] { typeof(GoalKeeperHorizontalFly) }, Setup = g => g.GetComponent<GoalKeeperHorizontalFly>().IsAIControl = true },
			On("GoalKeeperLevel", typeof(GoalKeeperLevel)),
			On("DemoGoalKeeper", typeof(DemoGoalKeeper)),
			On("GkDbg", typeof(GKDebug)),
			Off("PausePanel"),
		};
	}
}
