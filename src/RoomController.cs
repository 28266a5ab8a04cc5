/*
 * Runs the lobby of a coin-betting penalty game against a generated opponent, keeping the coin
 * balance in the PlayerPrefs key "CoinsCurruncy" and passing results between scenes through static
 * fields. A normal match goes startGame, then PlaceMyBet, then ContinueBet, then selectPlayerName
 * and setGameData, then CoinAnimation, then LoadRoom, which takes the stake and loads the match
 * scene. On the way back, Start sees CameFromGmeOver and runs GameOver. GameOver counts down the
 * pot, pays out, and simulates the opponent's rematch choice with DecideUserToPlay, HideGameover
 * and computerdecision. rematchPlay reuses the opponent kept in multiPlayerData. The tournament
 * path is gated by loadtournament and hands off to the tournament panel instead.
 */
using UnityEngine;
using System.Collections;
using Facebook.Unity;
using UnityEngine.UI;

/// <summary>
/// One scene component whose Awake publishes it through the static instance, so other scripts can
/// reach its panels and methods.
/// </summary>
public class RoomController : MonoBehaviour {

public Animation ProfilePic;
	public AnimationClip[] ProfilepicAnimation;
	public RateUsHanddler ads;
	/// <summary>
	/// Set in Awake. If more than one RoomController exists, the last one to wake is the one other
	/// scripts see.
	/// </summary>
	public static RoomController instance;
	public int version=1;
	public GameObject BetPanel;
	public GameObject BetPanel2;
	public GameObject BetPanel3;
	public Button[] BetBtns;
	/// <summary>
	/// The stake picked in PlaceMyBet. It is static so the match and game-over logic still see it
	/// after a scene load. LoadRoom or loadtournament takes it from the balance, and a win pays
	/// back twice the stake.
	/// </summary>
	public static int BetPrice;
	public GameObject backbtn;
	public static string url="https://media.example/photos.1";
	public static string pictureUrl="https://media.example/1.png";
	/// <summary>
	/// Set by hidegameoverpanel and reset in Start. When true, GameOverCoins skips showing the
	/// third win object for either side.
	/// </summary>
	public bool gameoverhide;

	public  Text[] ComputerXp;
	/// <summary>
	/// maxnoofuser, minnoofuser and alternatevalue are indexed by room in Start, so each needs at
	/// least as many entries as RoomsUser.
	/// </summary>
	public  int[] maxnoofuser;
	public  int[] minnoofuser;
	public  int[] alternatevalue;


	public Text[] RoomsUser;
	public Text[] GameCoins;
	public Text[] GameOverCoinsText;

	public GameObject store;
	public GameObject NotEnoghCoins;
	public GameObject notConnectedToInternet;
	public GameObject FBLoginPopup;

	/// <summary>
	/// Read and cleared in Start. When it is true on entry, the game-over dialog is rebuilt from
	/// multiPlayerData.
	/// </summary>
	public static bool CameFromGmeOver=false;
	public GameObject[] userWin;
	public GameObject[] ComputerWin;

	/// <summary>
	/// DidUserWin and DidComputerWin together give the result: when neither is true, GameOver and
	/// GameOverCoinText treat the match as a draw.
	/// </summary>
	public static bool DidUserWin=false;
	public static bool DidComputerWin=false;

	public Image Computerimg;
	public Image playerimg;
	public Sprite[] Imeges;
	public Sprite[] mainicon;

	public Sprite FbProfilePic;

	public ScrollRect scroll;
	public GameObject[] coinAnimation;
	public GameObject CoinBox;

	public GameObject text_simple;
	public GameObject text_MG;
	public GameObject text_gun;
	public GameObject RateUsDialog;
	public GameObject GameOverDialouge;

	public GameObject sharefortournamentpopup;
	public GameObject DoNotSelectBet;
	public Text[] Coins;
	public Text[] XP;
	public GameObject freindtournament;
	public GameObject MiniGame1;
	public GameObject MiniGame2;
	public GameObject MiniGame3;
	public GameObject MiniGame4;
	public GameObject MiniGame5;
	public GameObject MiniGamepopup1;
	public GameObject MiniGamepopup2;
	public GameObject MiniGamepopup3;
	public GameObject MiniGamepopup4;
	public GameObject MiniGamepopup5;
	public  Image UserPic;
	public Image computerPic;

	public Text userName;
	public Text computerName;

	private Sprite Computersprite;
	private int tries;
	private int NumberOfTries;
	/// <summary>
	/// The opponent's display name, filled by selectPlayerName, checkplayername, PickName or
	/// PickName2, then shown in ComputerName.
	/// </summary>
	private string tempname=string.Empty;
	public static bool PlayerQuitTournament=false;
	private static string Gender;
	/// <summary>
	/// The category prefix. selectPlayerName joins it with myno to form the PlayerPrefs key of the
	/// opponent picture's URL.
	/// </summary>
	private static string genretion;



	public static bool didplayerquitthegame=false;
	public static bool dontchangeroomuser=false;
	public static bool didcomputerquit=false;
	public static int[] englishboy1={1,5} ;
	public static int[] englishgirl1={1,5} ;
	public static int[] chineseboy1={1,5} ;
	public static int[] chinesegirl1={1,5} ;

	public static int[] hinduboy1={1,5} ;
	public static int[] hindugirl1={1,5} ;
	public static int[] muslimboy1={1,5} ;
	public static int[] muslimgirl1={1,5} ;

	/// <summary>
	/// A running counter for the winner's side, shared by GameOverCoinText and CoinAnimation. It is
	/// not reset between runs, so each animation starts from whatever value the last one left.
	/// </summary>
	private int tempno2;
	static bool choseIcon=false;
	static bool ChosedefaultName=false;
	static bool Ismuslim=false;
	/// <summary>
	/// The opponent XP shown by UpdateUICurruncy. ContinueBet zeroes it and selectPlayerName
	/// derives it from the player's XP.
	/// </summary>
	static int computerxp=0;
	/// <summary>
	/// The picture index that selectPlayerName joins with genretion, for example "SportsGirls" plus
	/// 7 gives the key "SportsGirls7".
	/// </summary>
	int myno;
	public GameObject whitebackground;
	public Text ComputerName;
	public Text PlayerName;
	public GameObject SelectPlayer;
	public GameObject[] rematchButton;
	public GameObject free100coins;
	public GameObject drawtxt;
	void Awake()
	{
		instance = this;

	}
	void Start()
	{

		// On the first launch only, sets the "firstimeplay" flag and adds 20000 starting coins to
		// the balance.
		if( PlayerPrefs.GetString("firstimeplay","NO")=="NO")
		{
			PlayerPrefs.SetString("firstimeplay","YES");
			PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy")+20000);
		}


		gameoverhide=false;
		Time.timeScale=1;



		// Each mini-game button follows its own PlayerPrefs flag, set outside this class. A
		// missing key counts as "NO", so the button stays hidden.
		if(PlayerPrefs.GetString("MiniGameIsLive1","NO")=="YES")
		{
			MiniGame1.SetActive(true);
		}
		else
		{
			MiniGame1.SetActive(false);
		}
		if(PlayerPrefs.GetString("MiniGameIsLive2","NO")=="YES")
		{
			MiniGame2.SetActive(true);
		}
		else
		{
			MiniGame2.SetActive(false);
		}
		if(PlayerPrefs.GetString("MiniGameIsLive3","NO")=="YES")
		{
			MiniGame3.SetActive(true);
		}
		else
		{
			MiniGame3.SetActive(false);
		}
		if(PlayerPrefs.GetString("MiniGameIsLive4","NO")=="YES")
		{
			MiniGame4.SetActive(true);
		}
		else
		{
			MiniGame4.SetActive(false);
		}
		if(PlayerPrefs.GetString("MiniGameIsLive5","NO")=="YES")
		{
			MiniGame5.SetActive(true);
		}
		else
		{
			MiniGame5.SetActive(false);
		}


		// After a recorded connection loss, clears the flag and drops any pending tournament
		// reload, so the room list shows instead.
		if(PlayerPrefs.GetInt("internetlostconnection",0)==1)
		{
			PlayerPrefs.SetInt("internetlostconnection",0);
			tournamentmanager.loadtournament=false;
		}


		// Exactly one of the room and tournament panels is active after this choice.
		if(tournamentmanager.loadtournament==true)
		{
			room.SetActive(false);
			tournament.SetActive(true);
		}
		else
		{
			room.SetActive(true);
			tournament.SetActive(false);



			if(PlayerPrefs.GetString("CanShowFreeGame","NO")=="YES")
			{
				// With free games on, each room count is ValueOne plus two extras. For example,
				// min 10, max 20 and alt 5 give 10 to 19, plus 0 to 4 twice, for a total of 10 to
				// 27. The j==2 branch does the same using index 2.
				for(int j=0;j<=RoomsUser.Length-1;j++)
				{
					if(j==2)
					{
						int ValueOne=Random.Range(minnoofuser[2],maxnoofuser[2]);
						int ValueTwo=Random.Range(0,alternatevalue[2]);
						int ValueThree=Random.Range(0,alternatevalue[2]);
						int tempvalue=ValueOne+ValueTwo+ValueThree;
						RoomsUser[j].text=tempvalue.ToString();
					}
					else
					{
						int ValueOne=Random.Range(minnoofuser[j],maxnoofuser[j]);
						int ValueTwo=Random.Range(0,alternatevalue[j]);
						int ValueThree=Random.Range(0,alternatevalue[j]);
						int tempvalue=ValueOne+ValueTwo+ValueThree;
						RoomsUser[j].text=tempvalue.ToString();
					}
				}
			}
			else
			{
				// Without free games the counts are fixed ranges with exclusive upper bounds: room
				// index 2 gets 30 to 49 and every other room gets 5 to 19.
				for(int j=0;j<=RoomsUser.Length-1;j++)
				{
					if(j==2)
					{
						RoomsUser[j].text=Random.Range(30,50).ToString();
					}
					else
					{
						RoomsUser[j].text=Random.Range(5,20).ToString();
					}


				}


			}

			// Starts a self-rescheduling coroutine that keeps nudging the room counts for as long
			// as the component lives.
			WAIT=Random.Range(1f,2f);
			StartCoroutine(WaitAndchangeuserText(WAIT));
			if(PlayerQuitTournament==true)
			{

				AdManager.instance.adsForGameover();
			}
			playerimg.sprite=multiPlayerData.instance.UserImg;
			PlayerName.text=multiPlayerData.instance.userName;
			Didrematchpressed=false;
			if(PlayerPrefs.GetString("CanShowFreeGame","NO")=="YES")
			{
				free100coins.SetActive(true);
				freindtournament.SetActive(true);
			}
			else
			{
				free100coins.SetActive(false);
				freindtournament.SetActive(false);
			}
			// Coming back from a match: the back button stays hidden until DecideUserToPlay turns
			// it on, and the dialog is filled from multiPlayerData before GameOver animates it.
			if(CameFromGmeOver==true)
			{
				backbtn.SetActive(false);
				CameFromGmeOver=false;
				UserPic.sprite=multiPlayerData.instance.UserImg;
				computerPic.sprite=multiPlayerData.instance.ComputerImg;
				userName.text=multiPlayerData.instance.userName;
				computerName.text=multiPlayerData.instance.ComputerName;

				GameOverDialouge.SetActive(true);
				GameOver();
			}
		}



	}
	public void hidegameoverpanel()
	{
		gameoverhide=true;
		StopCoroutine(DecideUserToPlay());
		StopCoroutine(HideGameover());




	}
	/// <summary>
	/// Chooses the result visuals. Index 0 and 1 of userWin or ComputerWin mark a winner, while a
	/// draw shows index 1 on both sides plus drawtxt.
	/// </summary>
	public void GameOver()
	{
		Debug.LogError("DidUserWin = "+DidUserWin);
		Debug.LogError("DidComputerWin = "+DidComputerWin);
		ads.CheckForGameover();
		if(DidUserWin)
		{
			userWin[0].SetActive(true);
			userWin[1].SetActive(true);
		}
		else if(DidComputerWin)
		{
			ComputerWin[0].SetActive(true);
			ComputerWin[1].SetActive(true);
		}
		else
		{
			userWin[1].SetActive(true);
			ComputerWin[1].SetActive(true);
			drawtxt.SetActive(true);
		}
		// The pot shown is twice the stake, so a stake of 50 shows 100. GameOverCoins then drains
		// it.
		GameOverCoinsText[0].text=(BetPrice+BetPrice).ToString();
		StartCoroutine(GameOverCoins());

	}
	/// <summary>
	/// Two seconds after GameOver, shows the third win object unless the panel was hidden and
	/// starts the pot countdown. About 2.8 seconds later it shows the rematch buttons and starts
	/// DecideUserToPlay and HideGameover side by side.
	/// </summary>
	IEnumerator GameOverCoins()
	{
		yield return new WaitForSeconds(2f);

		if(DidUserWin&& (gameoverhide==false))
		{
			userWin[2].SetActive(true);
		}
		else if(DidComputerWin&& (gameoverhide==false))
		{
			ComputerWin[2].SetActive(true);
		}
		else if(gameoverhide==false){
			userWin[2].SetActive(true);
			ComputerWin[2].SetActive(true);

		}



		StartCoroutine(GameOverCoinText());
		yield return new WaitForSeconds(2.8f);
		rematchButton[0].SetActive(true);
		rematchButton[1].SetActive(true);
		StartCoroutine(DecideUserToPlay());
		StartCoroutine(HideGameover());


	}
	/// <summary>
	/// Each 0.05-second tick takes a fifth off the shown pot by integer division and adds a fifth
	/// of what remains to tempno2, which the winner's side shows. Starting from 100 and tempno2 at
	/// 0, the pot goes 80, 64, 52 and so on, while tempno2 goes 16, 28, 38 and so on.
	/// </summary>
	IEnumerator GameOverCoinText()
	{
		yield return new WaitForSeconds(0.05f);

		string curuncy=GameOverCoinsText[0].text;
		int tempno=0;
		int.TryParse(curuncy,out tempno);
		tempno -= tempno / 5;
		int subtractvalue = tempno / 5;
		tempno2 += subtractvalue;
		// Once the pot is 5 or less it is zeroed and the real payout is booked. This check also
		// ends runs at 1 to 4, which division by 5 could not shrink further.
		if(tempno<=5)
		{
			tempno=0;
			GameOverCoinsText[0].text=tempno.ToString();
			// A win adds twice the stake to the balance and to "PlayerWinnings", a draw gives back
			// the stake, and a loss adds nothing. In the room path the stake was already taken in
			// LoadRoom.
			if(DidUserWin)
			{
				GameOverCoinsText[1].text=(BetPrice+BetPrice).ToString();
				PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy")+(BetPrice*2));
				PlayerPrefs.SetInt ("PlayerWinnings", PlayerPrefs.GetInt ("PlayerWinnings", 0) + (BetPrice * 2));
			}
			else if(DidComputerWin)
			{
				GameOverCoinsText[2].text=(BetPrice+BetPrice).ToString();
			}
			else
			{
				GameOverCoinsText[1].text=(BetPrice).ToString();
				GameOverCoinsText[2].text=(BetPrice).ToString();
				PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy")+(BetPrice));
				PlayerPrefs.SetInt ("PlayerWinnings", PlayerPrefs.GetInt ("PlayerWinnings", 0) + (BetPrice));
			}

			StopCoroutine(GameOverCoinText());

		}
		else
		{
			GameOverCoinsText[0].text=tempno.ToString();
			if(DidUserWin)
			{
				GameOverCoinsText[1].text=tempno2.ToString();
			}
			else if(DidComputerWin)
			{
				GameOverCoinsText[2].text=tempno2.ToString();
			}
			else
			{
				GameOverCoinsText[1].text=tempno2.ToString();
				GameOverCoinsText[2].text=tempno2.ToString();
			}

			// Rather than looping, each tick starts a new copy of this coroutine until the pot
			// reaches the end case.
			StartCoroutine(GameOverCoinText());
		}
	}

	/// <summary>
	/// Set by rematchPlay and cleared in OnApplicationPause, so a new match started as a rematch
	/// can be told apart.
	/// </summary>
	public static bool Rematch=false;

	/// <summary>
	/// After 1.7 seconds, turns the back button on again. If neither side quit,
	/// Random.Range(0,7)==5 gives a 1-in-7 chance that the opponent asks for a rematch.
	/// </summary>
	IEnumerator DecideUserToPlay()
	{
		yield return new WaitForSeconds(0.7f);
		ads.CheckForGameover();
		yield return new WaitForSeconds(1f);
		backbtn.SetActive(true);
		int number=Random.Range(0,7);
		if(number==5&&(didplayerquitthegame==false)&&(didcomputerquit==false))
		{
			// Swaps the user's rematch buttons for the opponent's request, buttons 4 and 5 being
			// accept and decline. Setting Didrematchpressed keeps HideGameover from locking the
			// dialog at once.
			rematchButton[1].SetActive(false);
			rematchButton[0].SetActive(false);
			rematchButton[3].SetActive(true);
			rematchButton[3].transform.GetChild(0).GetComponent<Text>().text="I want To Play Again";
			rematchButton[4].SetActive(true);
			rematchButton[5].SetActive(true);
			Didrematchpressed=true;
			Debug.LogError("DecideUserToPlay()");
		}



		else if(didcomputerquit==true)
		{
			StartCoroutine(HideGameover());
		}
	}
	/// <summary>
	/// Four seconds later, if no rematch is under way, it shows the refusal text and locks every
	/// rematch button. Otherwise it waits 2 seconds, clears the flag and runs again, so the lock
	/// comes on a later pass unless the flag is set again first.
	/// </summary>
	IEnumerator HideGameover()
	{
		yield return new WaitForSeconds(4f);
		Debug.LogError("HideGameover()");
		if(Didrematchpressed==false)
		{

			rematchButton[3].transform.GetChild(0).GetComponent<Text>().text="Can’t play right now";
			rematchButton[3].SetActive(true);
			rematchButton[0].GetComponent<Button>().interactable=false;
			rematchButton[1].GetComponent<Button>().interactable=false;
			rematchButton[4].GetComponent<Button>().interactable=false;
			rematchButton[5].GetComponent<Button>().interactable=false;
		}
		else
		{
			yield return new WaitForSeconds(2f);
			Didrematchpressed=false;
			StartCoroutine(HideGameover());

		}
	}
	/// <summary>
	/// Needs a Facebook SDK login or the "PrivateLogin" flag, and otherwise shows the login popup.
	/// The stake is reset to 0 before any panel opens, so a stake cannot carry over from an earlier
	/// choice.
	/// </summary>
	public void startGame(string str)
	{

		if((FB.IsLoggedIn==true)||(PlayerPrefs.GetString ("PrivateLogin", "No") == "YES"))
		{
			
			PlayerPrefs.SetInt("BetPrice1",0);
			BetPrice=0;

			if(str=="Begnier")
			{

				BetPanel.SetActive(true);
				ShootAndGoalKeeper.IsProLevel=false;
			}
			else if(str=="Pro")
			{
				BetPanel2.SetActive(true);
				ShootAndGoalKeeper.IsProLevel=true;

			}
			else if(str=="Tournament")
			{
				// With "CanShowB4Rev" unset (default "YES") the tournament opens straight away.
				// Otherwise it needs "Playerisshared" to be "YES", and without it only the share
				// popup appears.
				if(PlayerPrefs.GetString("CanShowB4Rev","YES")=="YES")
				{
					BetPanel3.SetActive(true);
					ShootAndGoalKeeper.IsProLevel=true;
					tournamentmanager.loadtournament=true;
				}
				else
				{
					if(PlayerPrefs.GetString("Playerisshared")=="YES")
					{
						BetPanel3.SetActive(true);
						ShootAndGoalKeeper.IsProLevel=true;
						tournamentmanager.loadtournament=true;
					}
					else
					{
						sharefortournamentpopup.SetActive(true);
					}

				}
			}

		}
		else
		{
			FBLoginPopup.SetActive(true);
		}
	}
	/// <summary>
	/// Maps a button index to a stake and highlights that button at 0.3 alpha after UnselectAllBet
	/// resets all the others. An index with no case leaves the stake at 0, which ContinueBet
	/// rejects.
	/// </summary>
	public void PlaceMyBet(int bet)
	{
		BetPrice=0;
		PlayerPrefs.SetInt("BetPrice1",BetPrice);

		UnselectAllBet();
		BetBtns[bet].GetComponent<Image>().color=new Color(1,1,1,0.3f);
		switch(bet)
		{
		case 0:
			BetPrice=10;
			break;
		case 1:
			BetPrice=20;
			break;
		case 2:
			BetPrice=30;
			break;
		case 3:
			BetPrice=40;
			break;
		case 4:
			BetPrice=50;
			break;

		case 5:
			BetPrice=100;
			break;
		case 6:
			BetPrice=150;
			break;
		case 7:
			BetPrice=200;
			break;
		case 8:
			BetPrice=250;
			break;
		case 9:
			BetPrice=200;
			break;


		case 10:
			BetPrice=500;
			break;
		case 11:
			BetPrice=1000;
			break;
		case 12:
			BetPrice=2000;
			break;
		case 13:
			BetPrice=5000;
			break;
		case 14:
			BetPrice=10000;
			break;
		case 15:
			BetPrice=20000;
			break;
		case 16:
			BetPrice=50000;
			break;
		case 17:
			BetPrice=100000;
			break;




		case 18:
			BetPrice=10000;
			break;

		case 19:
			BetPrice=20000;
			break;
		case 20:
			BetPrice=30000;
			break;
		case 21:
			BetPrice=50000;
			break;
		case 22:
			BetPrice=100000;
			break;
		case 23:
			BetPrice=150000;
			break;
		case 24:
			BetPrice=200000;
			break;
		case 25:
			BetPrice=300000;
			break;
		case 26:
			BetPrice=500000;
			break;
		}
		// Saves the chosen stake to "BetPrice1". It is also cleared at the start of this method,
		// so a failed choice leaves 0 saved.
		PlayerPrefs.SetInt("BetPrice1",BetPrice);

	}
	void UnselectAllBet()
	{
		for(int i=0;i<=BetBtns.Length-1;i++)
		{
			BetBtns[i].GetComponent<Image>().color=new Color(1,1,1,1);
		}
	}
	public void ContinueBet()
	{
		// The balance must be strictly greater than the stake, so a stake of 100 with exactly 100
		// coins goes to the not-enough-coins popup. A stake of 0 shows the choose-a-bet popup
		// instead.
		if(PlayerPrefs.GetInt("CoinsCurruncy")>BetPrice && BetPrice!=0)
		{
			// Resets the match-scene statics so each new game starts with the player shooting and
			// both shot counts at 0.
			ShootAndGoalKeeper.IsPro=false;
			ShootAndGoalKeeper.isgoalkeeper=false;
			ShootAndGoalKeeper.isshoter=true;

			ShootAndGoalKeeper.PlayerShootno=0;
			ShootAndGoalKeeper.ComputerShootno=0;
			DemoGoalKeeper.firsttimeloaded=true;


			if(tournamentmanager.loadtournament==true)
			{
				loadtournament();
			}
			else
			{
				didplayerquitthegame=false;
				SelectPlayer.SetActive(true);
				computerxp=0;
				GameCoins[0].text=BetPrice.ToString();
				GameCoins[1].text=BetPrice.ToString();
				// Offline, only the no-connection popup shows and no opponent is chosen. The
				// balance is not touched here; LoadRoom takes the stake after the coin animation.
				if (Application.internetReachability == NetworkReachability.NotReachable)
				{
					notConnectedToInternet.SetActive(true);
				}
				else
				{
					StartCoroutine(selectPlayerName());
					NumberOfTries=Random.Range(50,80);
				}

			}

		}
		else
			if(BetPrice==0)
		{
			DoNotSelectBet.SetActive(true);
		}
		else
		{
			NotEnoghCoins.SetActive(true);
		}
	}
	IEnumerator HideSelectBet()
	{
		yield return new WaitForSeconds(0.5f);
		DoNotSelectBet.SetActive(true);

	}
	float WAIT;
	/// <summary>
	/// The room list and the tournament panel. Start, loadtournament and OnApplicationPause switch
	/// between them.
	/// </summary>
	public GameObject room;
	public GameObject tournament;
	/// <summary>
	/// After the given delay, moves one room's count by -3 to 2. Index 3 is folded into 2, so room
	/// 2 is picked twice as often when there are at least four rooms, and a count of 0 or less
	/// restarts at 3 to 6.
	/// </summary>
	IEnumerator WaitAndchangeuserText(float time)
	{ 
		yield return new WaitForSeconds(time);
		int roomnumber=Random.Range(0,RoomsUser.Length);
		if(roomnumber==3)
		{
			roomnumber=2;
		}
		if(dontchangeroomuser==false)
		{
			notConnectedToInternet.SetActive(false);
			for(int i=0;i<=RoomsUser.Length-1;i++)
			{
				RoomsUser[i].GetComponent<Text>().color=new Color(1,1,1,1);
			}
			string curuncy=RoomsUser[roomnumber].text;
			int tempno=0;
			int.TryParse(curuncy,out tempno);
			tempno += Random.Range(-3, 3);
			if(tempno<=0)
			{
				tempno=0;
				tempno += Random.Range(3, 7);
			}
			RoomsUser[roomnumber].text=tempno.ToString();

		}
		else
		{
			// While Update reports no connection, counts freeze and turn red. The loop then
			// reschedules itself every 1 to 4 seconds.
			notConnectedToInternet.SetActive(true);
			for(int i=0;i<=RoomsUser.Length-1;i++)
			{
				RoomsUser[i].GetComponent<Text>().color=new Color(1,0,0,1);
			}

		}
		WAIT=Random.Range(1f,4f);
		StartCoroutine(WaitAndchangeuserText(WAIT));
	}
	/// <summary>
	/// Builds the opponent. choseIcon (1 in 3) uses a bundled sprite instead of a download, and
	/// ChosedefaultName (1 in 3) makes a generated name. Otherwise a third of draws go to
	/// checkplayername and the rest to the AmericanBoys or SportsGirls paths.
	/// </summary>
	IEnumerator selectPlayerName()
	{
		choseIcon=false;
		ChosedefaultName=false;
		Ismuslim=false;
		if(Random.Range(0,3)==1)
		{
			choseIcon=true;
		}
		if(Random.Range(0,3)==1)
		{
			ChosedefaultName=true;
		}

		Debug.LogError("choseIcon = "+choseIcon);
		yield return new WaitForSeconds(0.1f);
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			notConnectedToInternet.SetActive(true);
			StopCoroutine(selectPlayerName());
		}
		else
		{
			if(ChosedefaultName==false)
			{
				int no=Random.Range(0,3);
				if(no>=2)
				{
					checkplayername();
				}
				else
				{
					int no1=Random.Range(0,3);
					if(no1>=2)
					{
						tempname=GameData.artificialPlayerNamesEnglishBoy[Random.Range(0,GameData.artificialPlayerNamesEnglishBoy.Length-1)];
						genretion="AmericanBoys";
						Ismuslim=false;
						// Reads the stored picture counter (a random start if unset) and then
						// advances it, so repeated games cycle through pictures. When the stored
						// counter passes the maximum, both it and myno restart at 1.
						myno=PlayerPrefs.GetInt(GameData.EnglishBoypicno,Random.Range(1,GameData.Englishboymaxlenght-1));//american boys boys
						PlayerPrefs.SetInt(GameData.EnglishBoypicno,PlayerPrefs.GetInt(GameData.EnglishBoypicno,1)+1);//american boys boys
						if(PlayerPrefs.GetInt(GameData.EnglishBoypicno,1)>GameData.Englishboymaxlenght)
						{
							PlayerPrefs.SetInt(GameData.EnglishBoypicno,1);
							myno=1;
						}
					}
					else
					{
						genretion="SportsGirls";
						myno=Random.Range(1,GameData.Sportsgirlsmaxlenght);
						PickName2();
					}
				}
				if(choseIcon==false)
				{
					// The picture URL is read from PlayerPrefs under the key formed by genretion
					// and myno, and the download is awaited before the sprite is built from its
					// texture.
					WWW www = new WWW(PlayerPrefs.GetString(genretion+myno.ToString()));
					yield return www;
					Computersprite=Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0.5f, 0.5f), 100.0f);
				}
				else
				{
					yield return new WaitForSeconds(Random.Range(3f,4f));
					Computersprite=Imeges[Random.Range(0,Imeges.Length-1)];
				}

			}
			else
			{
				yield return new WaitForSeconds(Random.Range(3f,4f));
				// A generated name is "User", then "000", then 40000 to 59999, for example
				// User00052345, and it always comes with a bundled sprite.
				string part1 = Random.Range(40000, 60000).ToString();
				string Opponentname=string.Format("{0}{1}{2}","User","000",part1);
				Computersprite=Imeges[Random.Range(0,Imeges.Length-1)];
				tempname=Opponentname;
			}
			// Opponent XP is the player's XP plus an offset whose range widens with XP: -1 to 0 up
			// to 3, -3 to 2 up to 5, -4 to 3 up to 10, and -6 to 5 above that. For example, XP 8
			// gives 4 to 11.
			int playerxp=PlayerPrefs.GetInt("GamesXP",0);
			if(PlayerPrefs.GetInt("GamesXP",0)<=3)
			{
				int randomno=Random.Range(-1,1);
				computerxp=playerxp+randomno;
			}
			else if(PlayerPrefs.GetInt("GamesXP",0)<=5)
			{
				int randomno=Random.Range(-3,3);
				computerxp=playerxp+randomno;
			}
			else if(PlayerPrefs.GetInt("GamesXP",0)<=10)
			{
				int randomno=Random.Range(-4,4);
				computerxp=playerxp+randomno;
			}
			else if(PlayerPrefs.GetInt("GamesXP",0)<=30)
			{
				int randomno=Random.Range(-6,6);
				computerxp=playerxp+randomno;
			}
			else if(PlayerPrefs.GetInt("GamesXP",0)>30)
			{
				int randomno=Random.Range(-6,6);
				computerxp=playerxp+randomno;
			}

			whitebackground.SetActive(true);
			Computerimg.gameObject.SetActive(true);
			Computerimg.sprite=Computersprite;
			ComputerName.text=tempname;
			scroll.gameObject.SetActive(false);
			// Clamps negative XP to 0, which can happen for low-XP players.
			if(computerxp<0)
			{
				computerxp=0;
			}
			StopCoroutine(selectPlayerName());
			// Copies the chosen opponent into multiPlayerData before the coin animation, which
			// ends in LoadRoom and the scene change.
			yield return new WaitForSeconds(1.5f);
			setGameData();
			CoinBox.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			StartCoroutine(CoinAnimation());
			coinAnimation[0].SetActive(true);
			coinAnimation[1].SetActive(true);

		}

	}
	/// <summary>
	/// With a 1-in-3 chance, picks one of seven named groups from Random.Range(0,7), values 0 to 6.
	/// Each group sets the name, Gender, genretion and a rotating stored picture counter. For
	/// example, a counter of 3 with a maximum of 5 gives myno 3 and stores 4.
	/// </summary>
	void checkplayername()
	{
		if(Random.Range(0,3)>=2f)
		{
			int no=Random.Range(0,7);

			if(no==0)
			{
				tempname=GameData.artificialPlayerNamesChineseBoys[Random.Range(0,GameData.artificialPlayerNamesChineseBoys.Length-1)];
				Gender="Male";
				genretion="ChineseBoys";
				Ismuslim=false;
				myno=PlayerPrefs.GetInt(GameData.ChineseBoypicno,Random.Range(1,GameData.Chineseboymaxlenght-1));//Chinese boys
				PlayerPrefs.SetInt(GameData.ChineseBoypicno,PlayerPrefs.GetInt(GameData.ChineseBoypicno,1)+1);//Chinese boys
				if(PlayerPrefs.GetInt(GameData.ChineseBoypicno,1)>GameData.Chineseboymaxlenght)
				{
					PlayerPrefs.SetInt(GameData.ChineseBoypicno,1);
					myno=1;
				}
			}
			if(no==1)
			{
				tempname=GameData.artificialPlayerNamesChineseGirls[Random.Range(0,GameData.artificialPlayerNamesChineseGirls.Length-1)];
				Gender="FeMale";
				genretion="ChineseGirls";
				Ismuslim=false;
				myno=PlayerPrefs.GetInt(GameData.Chinesegirlpicno,Random.Range(1,GameData.ChineseGirlmaxlenght-1));//chinese girls
				PlayerPrefs.SetInt(GameData.Chinesegirlpicno,PlayerPrefs.GetInt(GameData.Chinesegirlpicno,1)+1);//chinese girls
				if(PlayerPrefs.GetInt(GameData.Chinesegirlpicno,1)>GameData.ChineseGirlmaxlenght)
				{
					PlayerPrefs.SetInt(GameData.Chinesegirlpicno,1);
					myno=1;
				}
			}
			if(no==2)
			{
				tempname=GameData.artificialPlayerNamesEnglishGirl[Random.Range(0,GameData.artificialPlayerNamesEnglishGirl.Length-1)];
				Gender="FeMale";
				genretion="AmericanGirls";
				Ismuslim=false;
				myno=PlayerPrefs.GetInt(GameData.EnglishGirlpicno,Random.Range(1,GameData.EnglishGirlmaxlenght-1));//american girls
				PlayerPrefs.SetInt(GameData.EnglishGirlpicno,PlayerPrefs.GetInt(GameData.EnglishGirlpicno,1)+1);//american girls
				if(PlayerPrefs.GetInt(GameData.EnglishGirlpicno,1)>GameData.EnglishGirlmaxlenght)
				{
					PlayerPrefs.SetInt(GameData.EnglishGirlpicno,1);
					myno=1;
				}
			}
			if(no==3)
			{
				tempname=GameData.artificialPlayerNamesHinduBoy[Random.Range(0,GameData.artificialPlayerNamesHinduBoy.Length-1)];
				Gender="Male";
				genretion="IndianBoys";
				Ismuslim=true;
				myno=PlayerPrefs.GetInt(GameData.hinduBoypicno,Random.Range(1,GameData.Hinduboymaxlenght-1));
				PlayerPrefs.SetInt(GameData.hinduBoypicno,PlayerPrefs.GetInt(GameData.hinduBoypicno,1)+1);//Indian boys
				if(PlayerPrefs.GetInt(GameData.hinduBoypicno,1)>GameData.Hinduboymaxlenght)
				{
					PlayerPrefs.SetInt(GameData.hinduBoypicno,1);
					myno=1;
				}
			}
			if(no==4)
			{
				tempname=GameData.artificialPlayerNamesHinduGirl[Random.Range(0,GameData.artificialPlayerNamesHinduGirl.Length-1)];
				Gender="FeMale";
				genretion="IndianGirls";
				Ismuslim=true;
				myno=PlayerPrefs.GetInt(GameData.hindugirlpicno,Random.Range(1,GameData.Hindugirlmaxlenght-1));//indian girls
				PlayerPrefs.SetInt(GameData.hindugirlpicno,PlayerPrefs.GetInt(GameData.hindugirlpicno,1)+1);//indian girls
				if(PlayerPrefs.GetInt(GameData.hindugirlpicno,1)>GameData.Hindugirlmaxlenght)
				{
					PlayerPrefs.SetInt(GameData.hindugirlpicno,1);
					myno=1;
				}
			}
			if(no==5)
			{
				tempname=GameData.artificialPlayerNamesMuslimBoy[Random.Range(0,GameData.artificialPlayerNamesMuslimBoy.Length-1)];
				Gender="Male";
				genretion="MuslimBoys";
				Ismuslim=true;
				myno=PlayerPrefs.GetInt(GameData.muslimboypicno,Random.Range(1,GameData.Muslimboymaxlenght-1));
				PlayerPrefs.SetInt(GameData.muslimboypicno,PlayerPrefs.GetInt(GameData.muslimboypicno,1)+1);//musli boys
				if(PlayerPrefs.GetInt(GameData.muslimboypicno,1)>GameData.Muslimboymaxlenght)
				{
					PlayerPrefs.SetInt(GameData.muslimboypicno,1);
					myno=1;
				}
			}
			if(no==6)
			{
				tempname=GameData.artificialPlayerNamesMuslimGirl[Random.Range(0,GameData.artificialPlayerNamesMuslimGirl.Length-1)];
				Gender="FeMale";
				genretion="MuslimGirls";
				Ismuslim=true;
				myno=PlayerPrefs.GetInt(GameData.muslimgirlpicno,Random.Range(1,GameData.MuslimGirlmaxlenght-1));//musli girls
				PlayerPrefs.SetInt(GameData.muslimgirlpicno,PlayerPrefs.GetInt(GameData.muslimgirlpicno,1)+1);//musli girls
				if(PlayerPrefs.GetInt(GameData.muslimgirlpicno,1)>GameData.MuslimGirlmaxlenght)
				{
					PlayerPrefs.SetInt(GameData.muslimgirlpicno,1);
					myno=1;
				}
			}
			if(no==7)
			{
				tempname=GameData.artificialPlayerNamesEnglishBoy[Random.Range(0,GameData.artificialPlayerNamesEnglishBoy.Length-1)];
				Gender="Male";
				genretion="AmericanBoys";
				Ismuslim=false;
				myno=PlayerPrefs.GetInt(GameData.EnglishBoypicno,Random.Range(1,GameData.Englishboymaxlenght-1));//american boys boys
				PlayerPrefs.SetInt(GameData.EnglishBoypicno,PlayerPrefs.GetInt(GameData.EnglishBoypicno,1)+1);//american boys boys
				if(PlayerPrefs.GetInt(GameData.EnglishBoypicno,1)>GameData.Englishboymaxlenght)
				{
					PlayerPrefs.SetInt(GameData.EnglishBoypicno,1);
					myno=1;
				}
			}
		}
		else
		{
			// Otherwise picks one of eight picture categories with Random.Range(0,8). Each takes a
			// random picture from 1 up to one below its maximum, while PickName supplies a name
			// not tied to the category.
			switch(Random.Range(0,8))
			{

			case 0:
				genretion="BollywoodBoys";
				myno=Random.Range(1,GameData.BollywoodBoysmaxlenght);
				PickName();
				break;

			case 1:
				genretion="BollywoodGirls";
				myno=Random.Range(1,GameData.BollywoodGirlsmaxlenght);
				PickName();
				break;


			case 2:
				genretion="ChineseHero";
				myno=Random.Range(1,GameData.ChineseHeromaxlenght);
				PickName();
				break;
			case 3:
				genretion="ChineseHeroins";
				myno=Random.Range(1,GameData.ChineseHeroinsmaxlenght);
				PickName();
				break;

			case 4:
				genretion="HollywoodBoys";
				myno=Random.Range(1,GameData.HollywoodBoysmaxlenght);
				PickName();
				break;
			case 5:
				genretion="HollywoodGirls";
				myno=Random.Range(1,GameData.HollywoodGirlsmaxlenght);
				PickName();
				break;

			case 6:
				genretion="SportsBoys";
				myno=Random.Range(1,GameData.SportsBoysmaxlenght);
				PickName();
				break;
			case 7:
				genretion="SportsGirls";
				myno=Random.Range(1,GameData.Sportsgirlsmaxlenght);
				PickName();
				break;
			}





		}
	}

	/// <summary>
	/// Picks the name from one of seven lists chosen by Random.Range(0,7).
	/// </summary>
	void PickName()
	{
		int no=Random.Range(0,7);

		if(no==0)
		{
			tempname=GameData.artificialPlayerNamesChineseBoys[Random.Range(0,GameData.artificialPlayerNamesChineseBoys.Length-1)];
		}
		if(no==1)
		{
			tempname=GameData.artificialPlayerNamesChineseGirls[Random.Range(0,GameData.artificialPlayerNamesChineseGirls.Length-1)];
		}
		if(no==2)
		{
			tempname=GameData.artificialPlayerNamesEnglishGirl[Random.Range(0,GameData.artificialPlayerNamesEnglishGirl.Length-1)];
		}
		if(no==3)
		{
			tempname=GameData.artificialPlayerNamesHinduBoy[Random.Range(0,GameData.artificialPlayerNamesHinduBoy.Length-1)];
		}
		if(no==4)
		{
			tempname=GameData.artificialPlayerNamesHinduGirl[Random.Range(0,GameData.artificialPlayerNamesHinduGirl.Length-1)];
		}
		if(no==5)
		{
			tempname=GameData.artificialPlayerNamesMuslimBoy[Random.Range(0,GameData.artificialPlayerNamesMuslimBoy.Length-1)];
		}
		if(no==6)
		{
			tempname=GameData.artificialPlayerNamesMuslimGirl[Random.Range(0,GameData.artificialPlayerNamesMuslimGirl.Length-1)];
		}
		if(no==7)
		{
			tempname=GameData.artificialPlayerNamesEnglishBoy[Random.Range(0,GameData.artificialPlayerNamesEnglishBoy.Length-1)];
		}
	}

	/// <summary>
	/// Uses a different weighting: values 2 and 3 both pick HinduBoy and values 5 and 6 both pick
	/// EnglishBoy, so each of those gets 2 in 7.
	/// </summary>
	void PickName2()
	{
		int no=Random.Range(0,7);
		if(no==0)
		{
			tempname=GameData.artificialPlayerNamesChineseBoys[Random.Range(0,GameData.artificialPlayerNamesChineseBoys.Length-1)];
		}
		if(no==1)
		{
			tempname=GameData.artificialPlayerNamesEnglishGirl[Random.Range(0,GameData.artificialPlayerNamesEnglishGirl.Length-1)];
		}
		if(no==2)
		{
			tempname=GameData.artificialPlayerNamesHinduBoy[Random.Range(0,GameData.artificialPlayerNamesHinduBoy.Length-1)];
		}
		if(no==3)
		{
			tempname=GameData.artificialPlayerNamesHinduBoy[Random.Range(0,GameData.artificialPlayerNamesHinduBoy.Length-1)];
		}
		if(no==4)
		{
			tempname=GameData.artificialPlayerNamesHinduGirl[Random.Range(0,GameData.artificialPlayerNamesHinduGirl.Length-1)];
		}
		if(no==5)
		{
			tempname=GameData.artificialPlayerNamesEnglishBoy[Random.Range(0,GameData.artificialPlayerNamesEnglishBoy.Length-1)];
		}
		if(no==6)
		{
			tempname=GameData.artificialPlayerNamesEnglishBoy[Random.Range(0,GameData.artificialPlayerNamesEnglishBoy.Length-1)];
		}
		if(no==7)
		{
			tempname=GameData.artificialPlayerNamesEnglishBoy[Random.Range(0,GameData.artificialPlayerNamesEnglishBoy.Length-1)];
		}
	}

	/// <summary>
	/// Drains the shown stake on both sides by a fifth per 0.05-second tick while tempno2 grows by
	/// half of what remains, jumping to twice the stake once it passes the stake. With a stake of
	/// 100 and tempno2 at 0 it goes 40, 72, 98, then 119, which becomes 200.
	/// </summary>
	IEnumerator CoinAnimation()
	{
		yield return new WaitForSeconds(0.05f);

		string curuncy=GameCoins[0].text;
		int tempno=0;
		int.TryParse(curuncy,out tempno);
		tempno -= tempno / 5;
		tempno2 += tempno / 2;
		if(tempno<=5)
		{
			tempno=0;

			GameCoins[0].text=tempno.ToString();
			GameCoins[1].text=tempno.ToString();

			// For roomno 0 to 4 the final pot is twice the stake. After 2.5 seconds, LoadRoom
			// takes the stake and changes scene.
			switch(roomno)
			{
			case 0:
				tempno2=BetPrice+BetPrice;
				break;

			case 1:
				tempno2=BetPrice+BetPrice;
				break;
			case 2:
				tempno2=BetPrice+BetPrice;
				break;
			case 3:
				tempno2=BetPrice+BetPrice;
				break;

			case 4:
				tempno2=BetPrice+BetPrice;
				break;
			}
			GameCoins[2].text=tempno2.ToString();
			yield return new WaitForSeconds(2.5f);
			LoadRoom();
			StopCoroutine(CoinAnimation());

		}
		else
		{
			GameCoins[0].text=tempno.ToString();
			GameCoins[1].text=tempno.ToString();

			if(roomno==0&&tempno2>BetPrice)
			{
				tempno2=BetPrice+BetPrice;
			}
			if(roomno==1&&tempno2>BetPrice)
			{
				tempno2=BetPrice+BetPrice;
			}
			if(roomno==2&&tempno2>BetPrice)
			{
				tempno2=BetPrice+BetPrice;
			}
			if(roomno==3&&tempno2>BetPrice)
			{
				tempno2=BetPrice+BetPrice;
			}
			if(roomno==4&&tempno2>BetPrice)
			{
				tempno2=BetPrice+BetPrice;
			}
			GameCoins[2].text=tempno2.ToString();
			StartCoroutine(CoinAnimation());
		}
	}
	public void LoadRoom()
	{
		// In the room path, the stake is taken from the balance here, just before the match scene
		// "ShootAndGoalKeeper" loads.
		PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy")-BetPrice);
		Application.LoadLevel("ShootAndGoalKeeper");
	}
	void StartScene()
	{
	}


	/// <summary>
	/// Set by StartSelectedRoom and kept across scenes as a static. It defaults to room 0.
	/// </summary>
	static int roomno=0;

	/// <summary>
	/// Needs only the Facebook SDK login. The balance must be at least GameData.RoomRequiredCoins
	/// for that room, and then the shop's gun selection opens.
	/// </summary>
	public void StartSelectedRoom(int levelno)
	{
		if(FB.IsLoggedIn)
		{
			roomno=levelno;
			int tempno=PlayerPrefs.GetInt("CoinsCurruncy");
			if(tempno>=GameData.RoomRequiredCoins[levelno])
			{
				MultiPlayerShopManager._instance.show_hide_ShopMenu(true);
				MultiPlayerShopManager._instance.gunselection();

			}
			else
			{
				NotEnoghCoins.SetActive(true);
			}
		}
		else
		{
			FBLoginPopup.SetActive(true);
		}

	}

	/// <summary>
	/// Hands both players to multiPlayerData, which Start and rematchPlay read back after the
	/// match. Both coin fields take the text of GameCoins[0].
	/// </summary>
	public void setGameData()
	{
		multiPlayerData.instance.ComputerImg=Computerimg.sprite;
		multiPlayerData.instance.ComputerName=ComputerName.text;
		multiPlayerData.instance.ComputerCoins=GameCoins[0].text;

		multiPlayerData.instance.UserImg=playerimg.sprite;
		multiPlayerData.instance.userName=PlayerName.text;
		multiPlayerData.instance.userCoins=GameCoins[0].text;


	}
	/// <summary>
	/// The user asks for a rematch: their bubble shows and computerdecision answers after 0.1 to 3
	/// seconds.
	/// </summary>
	public void userrematch()
	{

		rematchButton[2].SetActive(true);
		rematchButton[2].transform.GetChild(0).GetComponent<Text>().text="I want To Play Again";
		rematchButton[1].SetActive(false);
		Didrematchpressed=true;
		StartCoroutine(computerdecision());
	}
	IEnumerator computerdecision()
	{
		yield return new WaitForSeconds(Random.Range(0.1f,3f));
		// The opponent accepts 1 time in 7 (a roll of 5), and only if the player did not quit.
		// Either way the dialog closes 3 to 4 seconds later.
		int number=Random.Range(0,7);
		if(number==5&&didplayerquitthegame==false)
		{
			rematchButton[3].SetActive(true);
			rematchButton[3].transform.GetChild(0).GetComponent<Text>().text="Ok , i accept";
			yield return new WaitForSeconds(1f);
			StartCoroutine(rematchPlay());
		}
		else
		{
			rematchButton[3].SetActive(true);
			rematchButton[3].transform.GetChild(0).GetComponent<Text>().text="Can’t play right now.";
		}
		yield return new WaitForSeconds(Random.Range(3f,4f));
		rematchButton[2].SetActive(false);
		rematchButton[3].SetActive(false);
		GameOverDialouge.SetActive(false);
	}
	/// <summary>
	/// Accepting the opponent's request goes straight to rematchPlay, which runs its own coin
	/// check.
	/// </summary>
	public void UserAccept()
	{
		rematchButton[2].SetActive(true);
		rematchButton[2].transform.GetChild(0).GetComponent<Text>().text="Ok , i accept";

		StartCoroutine(rematchPlay());

	}
	/// <summary>
	/// Shows the refusal bubble, and wait then hides accept and decline and closes the dialog after
	/// 2 seconds.
	/// </summary>
	public void UserDecline()
	{
		rematchButton[2].SetActive(true);
		rematchButton[2].transform.GetChild(0).GetComponent<Text>().text="Can’t play right now.";
		StartCoroutine(wait());


	}
	IEnumerator wait()
	{
		rematchButton[4].SetActive(false);
		rematchButton[5].SetActive(false);
		yield return new WaitForSeconds(2f);
		rematchButton[2].SetActive(false);
		GameOverDialouge.SetActive(false);
	}
	public void GotoMainMenu()
	{

		// Sets the MainGameControler flag before loading scene index 0.
		MainGameControler.SelectSamePlayer=true;

		Application.LoadLevel(0);
	}
	public void GotoMapScreen()
	{

	}

	/// <summary>
	/// Shows one of three rating texts, where "Ratgun" wins over "RatMgun" and neither gives the
	/// plain text. It then opens the dialog and resets "gamecount" to 0.
	/// </summary>
	public void ControllRating()
	{
		text_simple.SetActive(false);
		text_MG.SetActive(false);
		text_gun.SetActive(false);
		if(PlayerPrefs.GetString("Ratgun","NO")=="YES")
		{
			text_gun.SetActive(true);
		}
		else
		if(PlayerPrefs.GetString("RatMgun","NO")=="YES")
		{
			text_MG.SetActive(true);
		}
		else
		{


			text_simple.SetActive(true);
		}

		RateUsDialog.SetActive(true);
		PlayerPrefs.SetInt("gamecount",0);

	}
	/// <summary>
	/// Every frame refreshes the labels and copies reachability into dontchangeroomuser, which
	/// WaitAndchangeuserText reads to freeze the room counts.
	/// </summary>
	void Update () 
	{



		UpdateUICurruncy();
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			notConnectedToInternet.SetActive(true);
			dontchangeroomuser=true;
		}
		else
		{
			notConnectedToInternet.SetActive(false);
			dontchangeroomuser=false;
		}
	}
	/// <summary>
	/// A negative balance is written back as 0 before display. XP needs three labels and ComputerXp
	/// needs two.
	/// </summary>
	public void UpdateUICurruncy()
	{
		if(PlayerPrefs.GetInt("CoinsCurruncy",0)<0)
		{
			PlayerPrefs.SetInt("CoinsCurruncy",0);

		}
		Coins[0].text=PlayerPrefs.GetInt("CoinsCurruncy",0).ToString();

		XP[0].text=PlayerPrefs.GetInt("GamesXP",0).ToString();
		XP[1].text=PlayerPrefs.GetInt("GamesXP",0).ToString();
		XP[2].text=PlayerPrefs.GetInt("GamesXP",0).ToString();

		ComputerXp[0].text=computerxp.ToString();
		ComputerXp[1].text=computerxp.ToString();
	}
	/// <summary>
	/// Uses the same share gate as startGame but refuses only when the balance is below the stake,
	/// and it takes the stake at once instead of in LoadRoom.
	/// </summary>
	public void loadtournament()
	{


		if(PlayerPrefs.GetString("CanShowB4Rev","YES")=="YES")
		{
			if(PlayerPrefs.GetInt("CoinsCurruncy",0)<BetPrice)
			{
				NotEnoghCoins.SetActive(true);
			}
			else
			{
				tournamentmanager.loadtournament=true;
				PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy")-BetPrice);
				didplayerquitthegame=false;
				room.SetActive(false);
				tournament.SetActive(true);
			}

		}
		else
		{
			if(PlayerPrefs.GetString("Playerisshared","NO")=="YES")
			{
				if(PlayerPrefs.GetInt("CoinsCurruncy",0)<BetPrice)
				{
					NotEnoghCoins.SetActive(true);
				}
				else
				{
					PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy")-BetPrice);
					tournamentmanager.loadtournament=true;
					didplayerquitthegame=false;
					room.SetActive(false);
					tournament.SetActive(true);
				}


			}
			else
			{
				// Without a share, sets the Facebookhandler flag and shows the share popup.
				Facebookhandler.sharefortournament=true;
				sharefortournamentpopup.SetActive(true);
			}
		}

	}
	/// <summary>
	/// Set when either side requests a rematch. HideGameover reads it to put off locking the
	/// rematch buttons.
	/// </summary>
	bool Didrematchpressed=false;
	/// <summary>
	/// Public, so callers run it through StartCoroutine. It skips opponent selection, and the new
	/// match stake is whatever BetPrice still holds.
	/// </summary>
	public IEnumerator rematchPlay()
	{

		// A rematch reuses the opponent stored in multiPlayerData and the current stake, and runs
		// the same coin animation that ends in LoadRoom. Like ContinueBet, it needs more coins than
		// the stake.
		if(PlayerPrefs.GetInt("CoinsCurruncy")<=BetPrice)
		{
			NotEnoghCoins.SetActive(true);
			yield break;
		}
		Rematch=true;
		GameOverDialouge.SetActive(false);
		scroll.gameObject.SetActive(false);
		Computerimg.gameObject.SetActive(true);
		Computerimg.sprite=multiPlayerData.instance.ComputerImg;
		computerName.text=multiPlayerData.instance.ComputerName;
		ComputerName.text=multiPlayerData.instance.ComputerName;
		string curuncy2 = BetPrice.ToString();
		ShootAndGoalKeeper.IsPro=false;
		ShootAndGoalKeeper.isgoalkeeper=false;
		ShootAndGoalKeeper.isshoter=true;

		ShootAndGoalKeeper.PlayerShootno=0;
		ShootAndGoalKeeper.ComputerShootno=0;
		DemoGoalKeeper.firsttimeloaded=true;
		SelectPlayer.SetActive(true);
		GameCoins[0].text=curuncy2;
		GameCoins[1].text=curuncy2;
		SelectPlayer.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		setGameData();
		CoinBox.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		StartCoroutine(CoinAnimation());
		coinAnimation[0].SetActive(true);
		coinAnimation[1].SetActive(true);

	}
	/// <summary>
	/// ProfilepicAnimation needs two clips: index 0 is crossfaded in to show the profile and index
	/// 1 to hide it.
	/// </summary>
	public void ShowPlayerProfile()
	{
		ProfilePic.gameObject.SetActive(true);
		ProfilePic.CrossFade(ProfilepicAnimation[0].name);

	}
	public void HidePlayerProfile()
	{
		ProfilePic.CrossFade(ProfilepicAnimation[1].name);



	}
	IEnumerator Hideprofile()
	{
		// Waits for the hide clip's length plus 0.3 seconds before deactivating the profile
		// object.
		yield return new WaitForSeconds(ProfilepicAnimation[1].length+0.3f);
		ProfilePic.gameObject.SetActive(false);
	}
	public void GotoFbLink()
	{
		// Opens the page stored in GameSbrData.facebook_url.
		Application.OpenURL(GameSbrData.facebook_url);
	}


	public void LoadStore()
	{
		// Sets the MainGameControler store flag and resets the time scale before loading
		// "MainMenu".
		MainGameControler.Camefromgameoverstore=true;
		Time.timeScale=1;
		Application.LoadLevel("MainMenu");
	}
	void OnApplicationPause( bool  pauseStatus   )
	{
		// When the app goes into the background, clears the cross-scene result flags and the
		// tournament rounds and closes both dialogs. A later Start then does not rebuild an old
		// game-over dialog.
		if(pauseStatus==true)
		{
			CameFromGmeOver=false;

			DidUserWin=false;
			DidComputerWin=false;
			Rematch=false;
			tournamentmanager.ClearRounds();
			GameOverDialouge.SetActive(false);
			tournament.SetActive(false);
		}
	}

	public void OpenMiniGamepopup1()
	{
		// Each OpenMiniGamepopup method only opens its popup. The link itself opens from the
		// matching OpenMiniGam method.
		MiniGamepopup1.SetActive(true);
	}
	public void OpenMiniGamepopup2()
	{
		MiniGamepopup2.SetActive(true);
	}
	public void OpenMiniGamepopup3()
	{
		MiniGamepopup3.SetActive(true);
	}
	public void OpenMiniGamepopup4()
	{
		MiniGamepopup4.SetActive(true);
	}
	public void OpenMiniGamepopup5()
	{
		MiniGamepopup5.SetActive(true);
	}

	public void OpenMiniGam1()
	{
		// Opens the link stored under "MiniGameUrl1". A missing or empty value does nothing, and
		// the other four methods follow the same rule with their own keys.
		if(PlayerPrefs.GetString("MiniGameUrl1",string.Empty)!=string.Empty)
		{string url=PlayerPrefs.GetString("MiniGameUrl1",string.Empty);
			
			Application.OpenURL(url);
		

		}
	}

	public void OpenMiniGam2()
	{
		if(PlayerPrefs.GetString("MiniGameUrl2",string.Empty)!=string.Empty)
		{
			string url=PlayerPrefs.GetString("MiniGameUrl2",string.Empty);
			Application.OpenURL(url);
		}
	}

	public void OpenMiniGam3()
	{
		if(PlayerPrefs.GetString("MiniGameUrl3",string.Empty)!=string.Empty)
		{
			string url=PlayerPrefs.GetString("MiniGameUrl3",string.Empty);
			Application.OpenURL(url);
		}
	}

	public void OpenMiniGam4()
	{
		if(PlayerPrefs.GetString("MiniGameUrl4",string.Empty)!=string.Empty)
		{
			string url=PlayerPrefs.GetString("MiniGameUrl4",string.Empty);
			Application.OpenURL(url);
		}
	}

	public void OpenMiniGam5()
	{
		if(PlayerPrefs.GetString("MiniGameUrl5",string.Empty)!=string.Empty)
		{
			string url=PlayerPrefs.GetString("MiniGameUrl5",string.Empty);
			Application.OpenURL(url);
		}
	}


}
