/*
 * Runs a penalty shootout in which the player and a computer opponent take turns as shooter and
 * goalkeeper, five shots each, with sudden-death rounds after a tied tournament match. Awake picks
 * the first role at random, and each role change runs the on-screen countdown in Counter. Counter
 * then starts the six-second turn timer checked in Update and, when the player keeps goal, the
 * computer's shot. CheckGoal records each result, may raise the isWrongShot, isWrongJump or
 * isSlowJump flags when the computer leads, and calls GameOver once the shots are used up.
 * GameOver writes the result and XP to PlayerPrefs and static flags, then loads the RoomController
 * scene. Many fields are static, so they keep their values across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class ShootAndGoalKeeper : MonoBehaviour {
	public static ShootAndGoalKeeper instance = null;
    public soundManager soundmang;
	public  static  bool IsPro;
    public static bool IsProLevel;
	public  static  bool IsDraw;
	public  static  bool isWrongShot;
	public static   bool isSlowJump;
	public  static  bool isWrongJump;
	public 	static	bool	DidDoJump;
	public static   bool	isgoalkeeper;
	public static   bool	isshoter;
	public 			bool	Stoptimer;
    /// <summary>
    /// These count the shots taken by each side. During the regular five rounds they also index
    /// playergoals and Computergoals, so those arrays need at least five slots.
    /// </summary>
    public	static	int		PlayerShootno;
    public	static	int		ComputerShootno;
	public static 	int		GkLevel;
	public static	int		PlayerGoal;
	public static	int		ComputerGoal;
	/// <summary>
	/// This is the loss streak needed before the rarer branch of Computerdecision may act; Start
	/// draws it as 2, 3 or 4.
	/// </summary>
	private static  int		gamelostforwrongshot;
	public	GameObject		FatsShoes;
    public GameObject FastShoesGlow;
	public GameObject		DrawPopup;
	public GameObject      inputmanager;
	public GameObject[]    playergoals;
	public GameObject[]    Computergoals;
	public GameObject panel;
	public GameObject 	Shootarea;
	public GameObject 	FootBall;
	public GameObject 	GoalKeeper_1;
	public GameObject 	GoalKeeper_2;
	public Text 		CountText;
	public Text 		missionTimeText;
	public Image 		PlayerBar, ComputerBar;
	public Image 		img,Gamestart;
	float 			 	missionTime;
	/// <summary>
	/// Role toggle read by SwitchPlayer: it is 1 after becoming goalkeeper and 0 after becoming
	/// shooter, so the next switch picks the other role.
	/// </summary>
	int 				number;
	/// <summary>
	/// Countdown value for Counter; a value of 4 means the first number shown is 3.
	/// </summary>
	int 				countno;
	void Awake () {
		instance = this;
		// The coroutine waits 0.1 s first, so Start has already set countno and stopped the timer
		// before Counter runs.
		StartCoroutine (Bewhat());
	}
	//check to be goalkeepr or player
	IEnumerator Bewhat(){
		yield return new WaitForSeconds (0.1f);
		// Range(0, 4) gives 0 to 3, so the player starts as goalkeeper on 0 or 2, an even chance.
		int no = Random.Range (0, 4);
		if (no == 0 || no == 2) {
			BeGoalKeeper ();
			number++;
		} else {
			BeShooter ();
			number = 0;
		}
		StartCoroutine (startpanelhide());
	}
	void Start () {
		
		countno			 = 4;
		PlayerGoal 	     = 0;
		ComputerGoal 	 = 0;
        missionTime		 = 6.0f;
		Stoptimer 		 = true;
		gamelostforwrongshot= Random.Range (2, 5);
		AdManager.instance.showmybanner();
		// The computer keeper's level rises with the stored XP level, and pro levels use wider
		// bands that reach 7. XP 4 gives level 4 in pro play and 5 otherwise.
		if (IsProLevel) {
			if (PlayerPrefs.GetInt ("GamesXP", 0) < 1) {
				GkLevel = 3;
			} else if (PlayerPrefs.GetInt ("GamesXP", 0) < 5) {
				GkLevel = 4;	
			} else if (PlayerPrefs.GetInt ("GamesXP", 0) < 20) {
				GkLevel = 5;
			} else if (PlayerPrefs.GetInt ("GamesXP", 0) < 50) {
				GkLevel = 6;	
			}else {
				GkLevel = 7;
			}
		} else {
			if (PlayerPrefs.GetInt ("GamesXP", 0) < 1) {
				GkLevel = 3;
			} else if (PlayerPrefs.GetInt ("GamesXP", 0) < 3) {
				GkLevel = 4;	
			} else if (PlayerPrefs.GetInt ("GamesXP", 0) < 5) {
				GkLevel = 5;
			}   else {
				GkLevel = 6;
			}
		}

		if(PlayerPrefs.GetString("SuperShoes","NO")=="YES"){
			GoalKeeperHorizontalFly2.FastShoesActive = true;
		}
		else{
			GoalKeeperHorizontalFly2.FastShoesActive = false;
		}
		// The game is counted as played as soon as the scene starts, which feeds the win
		// percentage on the profile screen.
		PlayerPrefs.SetInt("TotalgamesPlayed",PlayerPrefs.GetInt("TotalgamesPlayed",0)+1);
	}

	IEnumerator startpanelhide(){
		yield return new WaitForSeconds (0.5f);
		Gamestart.gameObject.SetActive (false);
	}
	/// <summary>
	/// Applies the keeper level 0.5 s after a role change, and skips it when GoalKeeperLevel.share
	/// is null.
	/// </summary>
	IEnumerator changeGkLevel(int LevelNO){
		yield return new WaitForSeconds (0.5f);
		if(GoalKeeperLevel.share != null)
			GoalKeeperLevel.share.setLevel (LevelNO);
	}
		
	void Update(){
            if (Stoptimer == false && Time.timeScale == 1f)
            {
                missionTime -= Time.deltaTime;
                float secondsLeft = missionTime % 60;
                  
                // The fill is the fraction of the six-second turn left, so 3 s left gives 0.5.
                PlayerBar.fillAmount = secondsLeft / 6;
                 // Whole seconds are shown with a leading zero, so 4.6 s shows "04". The next
                 // lines show "01" instead of "00" during the final second.
                 var secondsText = "0" + (int)missionTime % 60;
              
                if (missionTime > 0.0f && missionTime < 1f)
                    secondsText = "01";
               
                missionTimeText.text = secondsText;
                // Time running out stops the timer first, so the whistle and GameEnd run once for
                // this turn.
                if (missionTime <= 0.0f) {
			
                    Stoptimer = true;
			 
                    soundmang.Whitsletimeend();
			    GoalDetermine.share.GameEnd ();
		        }
	        }
	}
	//convert to goalkeeper
	void BeGoalKeeper(){
        Debug.LogError("BeGoalKeeper");
		if (IsProLevel) {
			IsPro = true;
			// In pro level, input stays off until Counter finishes its countdown and turns it back
			// on.
			inputmanager.SetActive (false);
		}
		uniformcontroller.unif.ChangePlayerUniforms ();
		isgoalkeeper = true;
		isshoter 	 = false;
		ShootAIDebug.instance.onChange_TestForceGKAI(false);
		// IsPro chooses which keeper object the player controls; the chosen one has its AI turned
		// off.
		if (IsPro) { 
			GoalKeeper_1.SetActive (false);
			GoalKeeper_2.SetActive (true);

			GoalKeeperHorizontalFly2.share.IsAIControl= false;
		} else {
			GoalKeeper_1.SetActive (true);
			GoalKeeper_2.SetActive (false);
			GoalKeeperHorizontalFly.share.IsAIControl= false;
		}
		SwitchCamera.share.OnToggle_BeGoalKeeper (true);
		SwitchCamera.share.onValueChange_FrontCamera (false);
		if (IsProLevel) {
			// Both modes set level 13 for the player-controlled keeper; only the non-pro path also
			// blocks jumping.
			StartCoroutine (changeGkLevel (13));
		} else {
			GoalKeeperHorizontalFly.Canjump = false;
			StartCoroutine (changeGkLevel (13));
		}
		StartCoroutine (Counter ());
	}
	//talk to be shooter
	void BeShooter(){
        Debug.LogError("BeShooter");
		if (IsProLevel) {
				IsPro = false;
		}
		uniformcontroller.unif.ChangeOpponentUniforms ();
		GoalKeeperHorizontalFly.Canjump = true;
		isgoalkeeper 	 = false;
		isshoter    	 = true;
		GoalKeeper_1.SetActive (true);
		GoalKeeper_2.SetActive (false);
		ShootAIDebug.instance.onChange_TestForceGKAI(true);
		GoalKeeperHorizontalFly.share.IsAIControl= true;
		SwitchCamera.share.OnToggle_BeGoalKeeper (false);
		SwitchCamera.share.onValueChange_FrontCamera (true);
		// The computer keeper plays at the level chosen from XP in Start.
		StartCoroutine (changeGkLevel (GkLevel));
		StartCoroutine (Counter ());
	}
	//activate fast shoeds
	public void fastShootSelect(){
		FatsShoes.SetActive (true);
        FastShoesGlow.SetActive(false);
		// Choosing the fast shoes clears FastShoesActive, which Start set from the SuperShoes
		// preference.
		GoalKeeperHorizontalFly2.FastShoesActive = false;
	}
    public void fastShootUnSelect()
    {
        FastShoesGlow.SetActive(true);
    }
	
	public void SwitchPlayer(){
        Debug.LogError("Switch Player = " + number);
		// After five shots each outside a draw the match is over, so the timer is frozen and roles
		// no longer switch.
		if (Application.loadedLevelName=="ShootAndGoalKeeper" && 
			PlayerShootno == 5 && ComputerShootno == 5 && !IsDraw) {
			missionTimeText.text = "00";
			PlayerBar.fillAmount = 1;
			Stoptimer = true;
			return;
		}
		switch (number) {
			case 0:
				BeGoalKeeper ();
				number++;
				break;
			case 1:
				BeShooter ();
				number = 0;
				break;
		}
		// The timer is reset but left stopped. The Counter started by BeGoalKeeper or BeShooter
		// releases it only after its countdown, which takes more than a second, so this later
		// assignment does not cancel it.
		Stoptimer 		 = true;
		missionTimeText.text = "00";
		missionTime 	 = 6.0f;
		PlayerBar.fillAmount 	 = 1;
	}
		
	IEnumerator Counter(){
		Shootarea.SetActive (false);
		FootBall.SetActive (false);
		this.panel.SetActive (true);
		img.gameObject.SetActive (true);
		// Starting from 4, this shows 3, then 2, then 1 at 0.7 s intervals, each through a fresh
		// call. At 1 the value is reset to 4 for the next turn.
		countno--;
		CountText.text = countno.ToString();
		yield return new WaitForSeconds (0.7f);
        

		img.gameObject.SetActive (false);
		if (countno >= 2) {	
			
			StartCoroutine (Counter ());
		} else {
			countno = 4;
			CountText.text = "Ready";
			yield return new WaitForSeconds (0.5f);
			soundmang.Whitsletimestart();
			panel.SetActive (false);

			Shootarea.SetActive (true);
			FootBall.SetActive (true);
			Stoptimer		 = false;
			if (IsProLevel) {
				inputmanager.SetActive (true);
			}
			StartCoroutine (ShootBall ());
			StopCoroutine (Counter ());
		}
	}
	//Shoot ball without telling its a goalkeeper
	IEnumerator ShootBall(){
		// There is a random delay of 1 to 2.5 s before the computer shoots; nothing happens when
		// the player is the shooter.
		yield return new WaitForSeconds (Random.Range(1f, 2.5f));
		if (isgoalkeeper) {
			ShootAI.shareAI.shoot ();
			if (Application.loadedLevelName=="ShootAndGoalKeeper")
			 	soundmang.playkicksound ();
		}
	}
	IEnumerator PlayerTime(){
	yield return null;
	}
		
	public void CheckGoal(bool GoalSucces){
		// In regular play each shot lights its slot, with child 0 shown for a miss and hidden for
		// a goal. In a draw, only the counts change.
		if (isshoter && !IsDraw) {
			if (GoalSucces) {
				playergoals[PlayerShootno].SetActive(true);
			    playergoals [PlayerShootno].transform.GetChild (0).gameObject.SetActive(false);
				PlayerGoal++;
			}else{
				playergoals[PlayerShootno].SetActive(true);  
                playergoals [PlayerShootno].transform.GetChild (0).gameObject.SetActive(true);  
			}
			PlayerShootno++;
		}else if(!IsDraw){
			if (GoalSucces) {
				Computergoals[ComputerShootno].SetActive(true);
                Computergoals [ComputerShootno].transform.GetChild (0).gameObject.SetActive(false);
				ComputerGoal++;
			}else{
				Computergoals[ComputerShootno].SetActive(true); 
                Computergoals [ComputerShootno].transform.GetChild (0).gameObject.SetActive(true);         
			}
			ComputerShootno++;
		}
		if (IsDraw) {
			if (isshoter) {
				if (GoalSucces) {
					PlayerGoal++;
				}
				PlayerShootno++;
			} else {
				if (GoalSucces) {
					ComputerGoal++;
				}
				ComputerShootno++;
			}
		}
		// After each completed round from the first to the third in which the computer leads,
		// Computerdecision may raise the wrong-shot or jump flags.
		if (PlayerShootno==1 &&ComputerShootno==1) {
			if (ComputerGoal > PlayerGoal) {
				Computerdecision ();
			}
		}
		if (PlayerShootno==2 &&ComputerShootno==2) {
			if (ComputerGoal > PlayerGoal) {
				Computerdecision ();
			}
		}
		if (PlayerShootno==3 &&ComputerShootno==3) {
			if (ComputerGoal > PlayerGoal) {
				Computerdecision ();
			}
		}
		if (PlayerShootno==4 &&ComputerShootno==4) {
			if (ComputerGoal > PlayerGoal) {
				// After four shots each, a lead of one goal gets the help decision; a larger lead
				// does not.
				if (ComputerGoal > PlayerGoal + 1) {
				} else {
					Computerdecision ();
				}
			}
		}
		//check game over
		if (PlayerShootno >= 5 && ComputerShootno >= 5 && !IsDraw) {
			GameOver ();
			FootBall.SetActive (false);
		}
		//check is draw and both are equl in penentyshoot 
		if (IsDraw && PlayerShootno == ComputerShootno) {
			// In a draw round the counts match only after both sides have shot: 6 and 5 waits,
			// while 6 and 6 reaches this point. GameOver then decides, or starts a further round
			// on another tie.
			Debug.LogError ("PlayerShootno = " + PlayerShootno + "\t ComputerShootno = " + ComputerShootno);
			GameOver ();
			FootBall.SetActive (false);
		}
	}
	//give some wrog doingdecision
	private void Computerdecision(){
		// Range(0, 5) gives 0 to 4, so the first branch runs one time in five and acts only after
		// a long enough loss streak. The other four times, the flags are raised without the streak
		// check.
		int no2 = Random.Range (0, 5);
		Debug.LogError ("no2 = "+no2);
		if (no2 == 0) {
			//if player wants to help gives some chance for doing some wrong shot or jump here
			if (PlayerPrefs.GetInt ("NoOfGamesUserLoseConstantly", 0) >= gamelostforwrongshot) {
				if (IsProLevel) {
					// Range(0, 3) gives 0 to 2, so ">= 1" holds two times in three and ">= 2" one
					// time in three. A jump fault here is therefore a wrong jump one time in three
					// and a slow jump two times in three.
					if (Random.Range (0, 3) >= 1) {
						if (Random.Range (0, 3) >= 2) {
							isWrongJump = true;
							isSlowJump = false;
							Debug.LogError ("Wrong Jump");
						} else {
							isWrongJump = false;
							isSlowJump = true;
							Debug.LogError ("Slow Jump");
						}
					}
					if (Random.Range (0, 3) >= 1) {
						isWrongShot = true;
						Debug.LogError ("Wrong Shot");
					}
				} else {
					isWrongShot = true;
					Debug.LogError ("Wrong Shot");
				}
			}
		} else {
			if (IsProLevel) {
				// Range(0, 4) >= 1 holds three times in four.
				if (Random.Range (0, 4) >= 1) {
					if (Random.Range (0, 3) >= 2) {
						isWrongJump = true;
						isSlowJump = false;
						Debug.LogError ("Wrong Jump");
					} else {
						isWrongJump = false;
						isSlowJump = true;
						Debug.LogError ("Slow Jump");
					}
				}
				if (Random.Range (0, 3) >= 1) {
					isWrongShot = true;
					Debug.LogError ("Wrong Shot");
				}
			} else {		
				// Non-pro play has no slow jump; a wrong jump comes one time in three.
				if (Random.Range (0, 3) == 2) {
					isWrongJump = true;
					Debug.LogError ("Wrong Jump");
				}
				if (Random.Range (0, 3) >= 1) {
					isWrongShot = true;
					Debug.LogError ("Wrong Shot");
				}
			}
		}
	}
	private void GameOver(){
		Debug.LogError ("Gameover()");
		// A tournament tie does not finish the match. IsDraw is cleared, a sudden-death round
		// starts after 5 s in total, and the method returns without loading a scene.
		if (tournamentmanager.loadtournament) {
			Debug.LogError("PlayerGoal = " + PlayerGoal + "\t ComputerGoal = " + ComputerGoal);
			if (PlayerGoal > ComputerGoal) {
				tournamentmanager.playerwin = true;
				tournamentmanager.Computerwin = false;
				PlayerPrefs.SetInt ("TournamentWon", PlayerPrefs.GetInt ("TournamentWon", 0) + 1);
				PlayerPrefs.SetInt ("GamesXPPoints", PlayerPrefs.GetInt ("GamesXPPoints", 0) + 2);

			} else if (PlayerGoal < ComputerGoal) {
				tournamentmanager.playerwin = false;
				tournamentmanager.Computerwin = true;
			} else {
				IsDraw = false;
				StartCoroutine (WaitAndStartDraw ());
				return;
			}
			tournamentmanager.loadtournament = true;
			tournamentmanager.camefromtournamentgameover = true;

		} else {
			// When the computer quit, the win flags keep the values set before this call, and no
			// statistics change.
			if (!MultiplayerControler.compurtwillquit) {
				if (PlayerGoal > ComputerGoal) {
					RoomController.DidUserWin = true;
					RoomController.DidComputerWin = false;
					PlayerPrefs.SetInt ("NoOfGamesUserLoseConstantly", 0);
					PlayerPrefs.SetInt ("NoOfGamesWin", PlayerPrefs.GetInt ("NoOfGamesWin", 0) + 1);
					// A win adds XP points: 4 in pro level with a bet of at least 100000, 2 in
					// other pro games, and 1 otherwise. CheckXPLevel later turns each 20 points
					// into a level.
					if (IsProLevel) {
						if (RoomController.BetPrice >= 100000)
							PlayerPrefs.SetInt ("GamesXPPoints", PlayerPrefs.GetInt ("GamesXPPoints", 0) + 4);
						else
							PlayerPrefs.SetInt ("GamesXPPoints", PlayerPrefs.GetInt ("GamesXPPoints", 0) + 2);
					} else {
						PlayerPrefs.SetInt ("GamesXPPoints", PlayerPrefs.GetInt ("GamesXPPoints", 0) + 1);
					}
				} else if (PlayerGoal < ComputerGoal) {
					RoomController.DidUserWin = false;
					RoomController.DidComputerWin = true;
					PlayerPrefs.SetInt ("NoOfGamesUserLoseConstantly", PlayerPrefs.GetInt ("NoOfGamesUserLoseConstantly", 0) + 1);
				}else {
					RoomController.DidUserWin = false;
					RoomController.DidComputerWin = false;
				}
			}
			tournamentmanager.loadtournament = false;
		}
		RoomController.CameFromGmeOver =true;
		RoomController.Rematch=false;
		AdManager.instance.hidemybanner();
		StartCoroutine (LoadLevel ());
	}
	IEnumerator LoadLevel(){
		// IsDraw is static, so it is cleared before the scene changes and does not carry into the
		// next match.
		IsDraw = false;
		yield return new WaitForSeconds (3f);
		Application.LoadLevel ("RoomController");
	}
	//wait for some time then start draw match
	IEnumerator WaitAndStartDraw(){
		yield return new WaitForSeconds (2f);
		Debug.LogError ("WaitAndStartDraw()");
		inputmanager.SetActive (false);
		DrawPopup.SetActive (true);
		StartCoroutine (Playagain ());
	}
	IEnumerator Playagain(){
		yield return new WaitForSeconds (3f);
		Debug.LogError ("Before Playagain()");
		// IsDraw turns on only here, 5 s after the tie, so CheckGoal counts shots in sudden-death
		// mode from the new turn on.
		IsDraw = true;
		DemoGoalKeeper.instance.startnewturn ();
		DrawPopup.SetActive (false);
		Debug.LogError ("Playagain()");
	}
	void OnApplicationPause(bool pauseStatus)
	{
		// Sending the app to the background abandons the match: tournament rounds are cleared and
		// the RoomController scene loads without the game-over flag.
		if(pauseStatus){
			tournamentmanager.ClearRounds ();
			RoomController.CameFromGmeOver=false;
			Application.LoadLevel ("RoomController");
		}

	}
}
