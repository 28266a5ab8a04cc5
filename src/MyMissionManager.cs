/*
 * Runs a 60-second timed match in which each side earns 5 points per hit reported through
 * EnemyGotShot, and ends it by writing the result into static flags and loading the MultiPlayer
 * scene. Update counts the clock down only while the match is live and the time scale is exactly
 * 1, so setting the scale to 0 freezes it. In scenes whose name starts with "M", a planned
 * computer quit shows the lost-game panel. One second later, waitandload records a user win and
 * calls Gameover. Gameover is guarded by gameOver, so later calls return at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public class MyMissionManager : MonoBehaviour
{
    public static MyMissionManager Instance;
    public  GameObject Player;
    public bool gameOver;
    public GameObject lostgamepanel;
    public Image ClockCircle;
    public Text missionTimeText;
    public Text playerhunt, computerhunt;
    float missionTime;
    /// <summary>
    /// These are running scores, not text; each hit adds 5, and Gameover compares the two.
    /// </summary>
    int playerhunttext;
    int computerhunttext;
    void Awake()
    {
       
        Instance = this;
    }

	void Start () {
        gameOver = false;
        // Starting time in seconds; the display begins at "00:59" once the first frame subtracts
        // its delta.
        missionTime = 60.0f;
	}

    void Update()
    {
        if (!gameOver && Time.timeScale==1f)
        {   
            
            
            missionTime -= Time.deltaTime;
            // This is the seconds within the current minute, which equals missionTime for a
            // 60-second clock. With 30 seconds left, the ring below is 30 / 60 = 0.5 full.
            float secondsLeft = missionTime%60;
           
            if (Application.loadedLevelName.StartsWith("M"))
            {
                if(MultiplayerControler.compurtwillquit)
                {
                    Debug.LogError("(int) missionTime) % 60 = " + (int)missionTime%60);
                    Debug.LogError("MultiplayerControler.quittime = " + MultiplayerControler.quittime);
                    // This fires once the whole seconds left drop below quittime; with quittime 20
                    // it triggers when the clock reads 19.
                    if ((int)missionTime % 60 < MultiplayerControler.quittime)
                    {
                        Debug.LogError("On Quit Game");
                        
                        pausemanager.instance.OnResume();
                        lostgamepanel.transform.GetChild(0).GetComponent<Text>().text = multiPlayerData.instance.ComputerName+" quits";
                        lostgamepanel.SetActive(true);
                        
                        StartCoroutine(waitandload());

                    }
                    
                }
               
                 
            }
             // The cast binds before % and % before +, so (int)missionTime % 60 is the whole
             // seconds. 45.7 seconds left shows "00:45", while 9 or fewer take the other branch,
             // so 7.3 shows "00:07".
             if (((int)missionTime % 60) > 9)
             {
                 missionTimeText.text = "0" + (int)(missionTime / 60) + ":" + (int)missionTime % 60;
             }
             else
             {
                 missionTimeText.text = "0" + (int)(missionTime / 60) + ":0" + (int)missionTime % 60;
             }

             ClockCircle.fillAmount = secondsLeft / 60;

             // Reaching zero ends the match through Gameover, which sets gameOver and so stops
             // this block on later frames.
             if (missionTime <= 0.0f)
             {
                 Debug.LogError("Time Gameover");
                 Gameover();
             }
        }
    }

    IEnumerator waitandload()
    {
        yield return new WaitForSeconds(1f);
        // These record the quit as a user win. Gameover skips its score comparison while
        // compurtwillquit is set, so these values are not overwritten there.
        RoomController.DidUserWin = true;
        RoomController.DidComputerWin = false;
        RoomController.didcomputerquit = true;
        Gameover();

    }

     public void EnemyGotShot(int fireby)
    {
        int shothead=5;

        // fireby 1 scores for the player and 2 for the computer; any other value changes nothing.
        if(fireby==1)
        {
            playerhunttext = playerhunttext + shothead;
        }
        else if(fireby==2)
        {
            computerhunttext = computerhunttext + shothead;
        }
        
        if (fireby == 1)
        {
            playerhunt.text = playerhunttext.ToString();
        }
        else if (fireby == 2)
        {
            computerhunt.text = computerhunttext.ToString();
        }



    }

    public void Gameover()
    {
        if (gameOver)
            return;

        // Tournament matches write their result to tournamentmanager and other matches to
        // RoomController; both branches then load the MultiPlayer scene.
        if (tournamentmanager.loadtournament)
        {
            if (!MultiplayerControler.compurtwillquit)
            {
                if (playerhunttext > computerhunttext)
                {
                    tournamentmanager.playerwin = true;
                    tournamentmanager.Computerwin = false;

                    Debug.LogError("Player Win");
                }
                else if (playerhunttext < computerhunttext)
                {
                    tournamentmanager.playerwin = false;
                    tournamentmanager.Computerwin = true;

                    Debug.LogError("Computer Win");
                }
                else
                {
                    // Equal scores, including 0 to 0, clear both win flags.
                    tournamentmanager.playerwin = false;
                    tournamentmanager.Computerwin = false;

                    Debug.LogError("Both Player Computer Win");
                }
            }
            
            tournamentmanager.camefromtournamentgameover = true;


            gameOver = true;
            Application.LoadLevel("MultiPlayer");
        }
        else
        {
            

            if (!MultiplayerControler.compurtwillquit)
            {
                if (playerhunttext > computerhunttext)
                {
                    RoomController.DidUserWin = true;
                    RoomController.DidComputerWin = false;

                    Debug.LogError("Player Win");
                }
                else if (playerhunttext < computerhunttext)
                {
                    RoomController.DidUserWin = false;
                    RoomController.DidComputerWin = true;

                    Debug.LogError("Computer Win");
                }
                else
                {
                    RoomController.DidUserWin = false;
                    RoomController.DidComputerWin = false;

                    Debug.LogError("Both Player Computer Win");
                }
            }
        
            RoomController.CameFromGmeOver = true;
            RoomController.Rematch = false;
            gameOver = true;
            Application.LoadLevel("MultiPlayer");
        }
       
    }

    
}
