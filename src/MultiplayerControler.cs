/*
 * Watches connectivity during a match and pauses play while the network is down. InternetCheck
 * sends a ping every 2 s of real time, and Update polls it: a completed ping resumes play, while
 * one that runs past waitingTime pauses with timeScale 0 and starts an unscaled timer. If no ping
 * completes within about 10 s of that, Update ends the match and loads MainMenu. Several static
 * fields hold match state, and the quit popup returns to the MultiPlayer scene, recording a
 * computer win outside tournaments.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using UnityEngine.UI;


public class MultiplayerControler : MonoBehaviour
{
    public static MultiplayerControler instance = null; 

    public GameObject lostconnection;
    public GameObject LostGame;

    const bool allowCarrierDataNetwork = false;
    const string pingAddress = "8.8.8.8"; // Google Public DNS server
    /// <summary>
    /// Seconds of scaled time a ping may take before the connection counts as lost.
    /// </summary>
    const float waitingTime = 1.2f;// coroutine convar

    Ping ping;// coroutine convar
    float pingStartTime; // coroutine convar


    public GameObject QuitGamePanel;
    /// <summary>
    /// Set once the outage limit fires, so Update starts the MainMenu load only once.
    /// </summary>
    public static bool fortest;

    /// <summary>
    /// Once true, InternetCheck stops rescheduling itself; Update sets it when the outage limit
    /// passes.
    /// </summary>
    public static bool IsnotGameover;
    public static int quittime;
    public static bool IspopupActive;

    //MuliplayerShop Controll Handling
    public Image playerprofilepic;
    public Image playerGun;
    public Text playerText;
    public Text playerCoins;

    public Text PlayerGunName;

    public Image ComputerImg;
    public Image ComputerGun;
    public Text ComputerText;
    public Text ComputerCoins;
    public Text ComputerGunName;

    public static int computerGunNumber;

    public Sprite[] Guns;

    bool cancounttime = false, checknetwork;

    /// <summary>
    /// timer and seconds hold the unscaled time elapsed since starttime, the moment the connection
    /// was judged lost.
    /// </summary>
    float timer, seconds, starttime;

    static string CGNforrematch;
    static Sprite CGIforrematch;
    static float CFWforrematch;

    public static  bool compurtwillquit;
    /// <summary>
    /// Keeps InternetIsNotAvailable from firing more than once per outage; InternetAvailable
    /// re-arms it.
    /// </summary>
    private bool canstartcount = true;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Statics keep their values between matches, so they are reset here; the names and images come
    /// from multiPlayerData.
    /// </summary>
    void Start()
    {
        compurtwillquit = false;
        IsnotGameover = false;
        fortest = false;
        computerGunNumber = 0;
        playerprofilepic.sprite = multiPlayerData.instance.UserImg;
        ComputerImg.sprite = multiPlayerData.instance.ComputerImg;
        playerText.text = multiPlayerData.instance.userName;
        ComputerText.text = multiPlayerData.instance.ComputerName;
        ping = null; // Stop ping timeout coroutine
        cancounttime = false;
        canstartcount = true;
        timer = 0;
        seconds = 0;

        // Restores normal speed in case an earlier outage left timeScale at 0.
        Time.timeScale = 1;

        StartCoroutine(InternetCheck());
    }

    /// <summary>
    /// Reschedules itself every 2 s until the game is over. Each round replaces the pending ping.
    /// The wait runs on real time, so pings go on while an outage holds timeScale at 0 and a ping
    /// that comes back resumes the game.
    /// </summary>
    IEnumerator InternetCheck()
    {

        yield return new WaitForSecondsRealtime(2);
        if (!IsnotGameover)
        {
            ping = new Ping(pingAddress);
            pingStartTime = Time.time;
            StartCoroutine(InternetCheck());
        }
    }
    public void QuitGame()
    {
        QuitGamePanel.SetActive(true);
        IspopupActive = true;
    }

    public void OnQuit()
    {
        IspopupActive = false;
        QuitGamePanel.SetActive(false);

    	// Inside a tournament the rounds are cleared; otherwise the quit is recorded as a computer
    	// win in RoomController's statics before returning to the MultiPlayer scene.
    	if(tournamentmanager.loadtournament)
    	{
    		tournamentmanager.ClearRounds();
    	}
    	else
    	{
            RoomController.didplayerquitthegame = true;
            RoomController.CameFromGmeOver = true;
            RoomController.DidComputerWin = true;
            RoomController.DidUserWin = false;
    	}
        Application.LoadLevel("MultiPlayer");
    }

    public void OnResume()
    {
        IspopupActive = false;
        QuitGamePanel.SetActive(false);
    }

    void Update()
    {

        if (ping != null)
        {
            bool stopCheck = true;

            // A finished ping counts as online, whatever its round-trip time.
            if (ping.isDone)
            {
                InternetAvailable();
            }
            else if (Time.time - pingStartTime < waitingTime)
            {
                stopCheck = false;
            }
            else if ((Time.time - pingStartTime > waitingTime) && canstartcount)
            {
                canstartcount = false;
                StopCoroutine(InternetCheck());
                ping.DestroyPing();
                InternetIsNotAvailable();
                stopCheck = true;
            }
            else if (canstartcount)
            {
                canstartcount = false;
                StopCoroutine(InternetCheck());
                ping.DestroyPing();
                InternetIsNotAvailable();
            }

            if (stopCheck)
            {
                ping = null;
            }
        }
        if (cancounttime)
        {
            timer = Time.unscaledTime - starttime;
            // RoundToInt of timer mod 60: 10.6 s gives 11, which passes the check below, and the
            // value wraps back to 0 after a minute.
            seconds = Mathf.RoundToInt(timer % 60);
        }
        // More than 10 s offline ends the match; fortest makes this block run once.
        if (seconds > 10 && !fortest)
        {
            IsnotGameover = true;
            Time.timeScale = 1;

            cancounttime = false;
            canstartcount = true;
            ping = null; // Stop ping timeout coroutine
            StopCoroutine(InternetCheck());
            fortest = true;
            StartCoroutine(countertoload());
        }
    }

    /// <summary>
    /// The half-second wait uses scaled time, which is why timeScale is set back to 1 before this
    /// starts.
    /// </summary>
    IEnumerator countertoload()
    {
        yield return new WaitForSeconds(.5f);
        Application.LoadLevel("MainMenu");
    }



    /// <summary>
    /// Pauses the game and starts the outage timer from unscaled time, which keeps running while
    /// timeScale is 0. CancelInvoke stops every Invoke scheduled on this component.
    /// </summary>
    public void InternetIsNotAvailable()
    {
        canstartcount = false;
        lostconnection.SetActive(true);

        LostGame.SetActive(true);

        CancelInvoke();
        Time.timeScale = 0;
        starttime = Time.unscaledTime;
        cancounttime = true;
    }

    /// <summary>
    /// Clears the outage timer and re-arms canstartcount, so a later loss pauses the game again.
    /// </summary>
    public void InternetAvailable()
    {
        cancounttime = false;
        canstartcount = true;
        timer = 0;
        seconds = 0;
        lostconnection.SetActive(false);
        LostGame.SetActive(false);
        Time.timeScale = 1;
    }


}
