/*
 * Runs the main menu. Start shows each of eight mini-game buttons according to PlayerPrefs flags,
 * picks the menu character and then loops its idle animations in a coroutine. Static flags set
 * before this scene loads choose the start path: a fresh menu, the same player again, or straight
 * into the store. StartLevel loads the Shoot scene or, with internet, the RoomController scene,
 * and sets IsLoadingLevel so the animation loop stops changing clips. Buttons open the store, the
 * mini-game popups and the mini-game links stored in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;


public class MainGameControler : MonoBehaviour
{

    /// <summary>
    /// Static, so it survives scene loads; when it is true, Start opens the store without starting
    /// the menu animation, then clears it.
    /// </summary>
    public static bool Camefromgameoverstore = false;
    /// <summary>
    /// Static flag read once by Start, which starts the animation and then clears it.
    /// </summary>
    public static bool SelectSamePlayer = false;

    /// <summary>
    /// Chooses the character: 0 pairs the Girl object with index 1 of Players and Footballs, and
    /// any other value pairs the Boy object with index 0.
    /// </summary>
    public static int number = 0;
    public GameObject notconnectedtointernet, BackGroundImg, Boy, Girl, Store, MYPlayers, MiniGame1, MiniGame2, MiniGame3, MiniGame4, MiniGame5, MiniGame6, MiniGame7, MiniGame8, MiniGamepopup1, MiniGamepopup2, MiniGamepopup3, MiniGamepopup4, MiniGamepopup5, MiniGamepopup6, MiniGamepopup7, MiniGamepopup8;

    /// <summary>
    /// Players and Footballs need at least two entries each.
    /// </summary>
    public Animation[] Players, Footballs;

    public Animation Player;
    public Animation Football;



    public AnimationClip[] playeranim, FootBallAnim;
    public bool isboyActive = false;
    public bool isGirlActive = false;

    /// <summary>
    /// While true, playrandomanimation skips its clip changes and does not restart itself.
    /// </summary>
    public bool IsLoadingLevel = false;

    public static MainGameControler instance = null;

    // Use this for initialization
    void Awake()
    {
        instance = this;
        IsLoadingLevel = false;
    }
    void Start()
    {
        // Each mini-game button shows only when its MiniGameIsLiveN key holds exactly "YES"; a
        // missing key defaults to "NO" and hides the button.
        if (PlayerPrefs.GetString("MiniGameIsLive1", "NO") == "YES")
        {
            MiniGame1.SetActive(true);
        }
        else
        {
            MiniGame1.SetActive(false);
        }
        if (PlayerPrefs.GetString("MiniGameIsLive2", "NO") == "YES")
        {
            MiniGame2.SetActive(true);
        }
        else
        {
            MiniGame2.SetActive(false);
        }
        if (PlayerPrefs.GetString("MiniGameIsLive3", "NO") == "YES")
        {
            MiniGame3.SetActive(true);
        }
        else
        {
            MiniGame3.SetActive(false);
        }
        if (PlayerPrefs.GetString("MiniGameIsLive4", "NO") == "YES")
        {
            MiniGame4.SetActive(true);
        }
        else
        {
            MiniGame4.SetActive(false);
        }
        if (PlayerPrefs.GetString("MiniGameIsLive5", "NO") == "YES")
        {
            MiniGame5.SetActive(true);
        }
        else
        {
            MiniGame5.SetActive(false);
        }
        if (PlayerPrefs.GetString("MiniGameIsLive6", "NO") == "YES")
        {
            MiniGame6.SetActive(true);
        }
        else
        {
            MiniGame6.SetActive(false);
        }
        if (PlayerPrefs.GetString("MiniGameIsLive7", "NO") == "YES")
        {
            MiniGame7.SetActive(true);
        }
        else
        {
            MiniGame7.SetActive(false);
        }
        if (PlayerPrefs.GetString("MiniGameIsLive8", "NO") == "YES")
        {
            MiniGame8.SetActive(true);
        }
        else
        {
            MiniGame8.SetActive(false);
        }



        // Fresh entry means neither flag is set. If both flags are true, the second and third
        // blocks both run, so the animation starts and the store opens.
        if (Camefromgameoverstore == false && SelectSamePlayer == false)
        {
            number = Random.Range(0, 2);
            number = 0;
            if (number == 0)
            {
                Boy.SetActive(false);
                Girl.SetActive(true);
                Player = Players[1];
                Football = Footballs[1];
            }
            else
            {
                Boy.SetActive(true);
                Girl.SetActive(false);
                Player = Players[0];
                Football = Footballs[0];
            }
            startAnimation();
        }
        if (SelectSamePlayer == true)
        {
            number = 0;
            if (number == 0)
            {
                Boy.SetActive(false);
                Girl.SetActive(true);
                Player = Players[1];
                Football = Footballs[1];
            }
            else
            {
                Boy.SetActive(true);
                Girl.SetActive(false);
                Player = Players[0];
                Football = Footballs[0];
            }
            // Clearing the flag makes the next menu load take the fresh path again.
            SelectSamePlayer = false;
            startAnimation();
        }
        // The store path opens the store and sets up the character but does not call
        // startAnimation, so no menu animation runs.
        if (Camefromgameoverstore == true)
        {
            StoreManager.instance.OpenStore();
            number = 0;
            if (number == 0)
            {
                Boy.SetActive(false);
                Girl.SetActive(true);
                Player = Players[1];
                Football = Footballs[1];
            }
            else
            {
                Boy.SetActive(true);
                Girl.SetActive(false);
                Player = Players[0];
                Football = Footballs[0];
            }
            Camefromgameoverstore = false;
        }
    }

    public void startAnimation()
    {

        StartCoroutine(playrandomanimation());
    }

    /// <summary>
    /// Plays clip 0, waits its length plus 1 s, cross-fades to clip 1, waits its length,
    /// cross-fades back to clip 0, waits 5 s and then starts a fresh copy of itself. Example: clips
    /// of 2 s and 1.5 s give a 9.5 s cycle. Each step checks IsLoadingLevel, so once a scene load
    /// is under way no further clips change.
    /// </summary>
    IEnumerator playrandomanimation()
    {
        if (IsLoadingLevel == false)
        {
            Player.Play(playeranim[0].name);
            Football.CrossFade(FootBallAnim[0].name);
        }
        yield return new WaitForSeconds(playeranim[0].length + 1f);
        if (IsLoadingLevel == false)
        {
            Player.CrossFade(playeranim[1].name);
            Football.CrossFade(FootBallAnim[1].name);
        }
        yield return new WaitForSeconds(playeranim[1].length);
        if (IsLoadingLevel == false)
        {
            Player.CrossFade(playeranim[0].name);
            Football.CrossFade(FootBallAnim[0].name);
        }
        yield return new WaitForSeconds(5f);
        if (IsLoadingLevel == false)
        {
            StartCoroutine(playrandomanimation());
        }
    }

    /// <summary>
    /// Plays the kick clips at index 2, so playeranim and FootBallAnim need three entries; 0.1 s
    /// later it shows the background image and stops both animations.
    /// </summary>
    IEnumerator kickBall(int lvl)
    {
        StopCoroutine(playrandomanimation());

        Player.Play(playeranim[2].name);
        Football.Play(FootBallAnim[2].name);
        yield return new WaitForSeconds(0.1f);
        BackGroundImg.SetActive(true);
        Player.Stop();
        Football.Stop();


        yield return null;
    }

    private void LoadLevel()
    {
        IsLoadingLevel = true;
        Application.LoadLevel("Shoot");

    }

    private void LoadMultiplayer()
    {
        IsLoadingLevel = true;
        Application.LoadLevel("RoomController");

        AdManager.instance.adsForMainMenu();

    }

    /// <summary>
    /// Levlno 1 is the online mode and needs internet; every other value loads the Shoot scene.
    /// </summary>
    public void StartLevel(int Levlno)
    {
        IsLoadingLevel = true;

        if (Levlno == 1)
        {
            // Without internet the load is cancelled. The warning panel replaces MYPlayers, and
            // IsLoadingLevel goes back to false in the same call, so the menu animation loop keeps
            // running.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                notconnectedtointernet.SetActive(true);
                MYPlayers.SetActive(false);
                IsLoadingLevel = false;
            }
            else
            {
                LoadMultiplayer();
            }
        }
        else
        {
            LoadLevel();
        }
    }


    public void OpenStore()
    {
        // Also clears the game-over store flag, so the next menu load does not reopen the store.
        Camefromgameoverstore = false;
        MYPlayers.SetActive(false);
        Store.SetActive(true);
    }
    public void CloseStore()
    {
        MYPlayers.SetActive(true);
        Store.SetActive(false);
    }

    void Update()
    {

    }

    /// <summary>
    /// Each OpenMiniGamepopupN activates the popup with the same number.
    /// </summary>
    public void OpenMiniGamepopup1()
    {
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
    public void OpenMiniGamepopup6()
    {
        MiniGamepopup6.SetActive(true);
    }
    public void OpenMiniGamepopup7()
    {
        MiniGamepopup7.SetActive(true);
    }
    public void OpenMiniGamepopup8()
    {
        MiniGamepopup8.SetActive(true);
    }

    /// <summary>
    /// Each OpenMiniGamN reads the link saved under MiniGameUrlN and opens it with
    /// Application.OpenURL; an unset key yields an empty string and the call does nothing.
    /// </summary>
    public void OpenMiniGam1()
    {
        string url = PlayerPrefs.GetString("MiniGameUrl1", string.Empty);
        if (url != string.Empty)
        {
            Application.OpenURL(url);
        }
    }
    public void OpenMiniGam2()
    {
        string url = PlayerPrefs.GetString("MiniGameUrl2", string.Empty);
        if (url != string.Empty)
        {
            Application.OpenURL(url);
        }
    }

    public void OpenMiniGam3()
    {
        string url = PlayerPrefs.GetString("MiniGameUrl3", string.Empty);
        if (url != string.Empty)
        {
            Application.OpenURL(url);
        }
    }
    public void OpenMiniGam4()
    {
        string url = PlayerPrefs.GetString("MiniGameUrl4", string.Empty);
        if (url != string.Empty)
        {
            Application.OpenURL(url);
        }
    }
    public void OpenMiniGam5()
    {
        string url = PlayerPrefs.GetString("MiniGameUrl5", string.Empty);
        if (url != string.Empty)
        {
            Application.OpenURL(url);
        }
    }
    public void OpenMiniGam6()
    {
        string url = PlayerPrefs.GetString("MiniGameUrl6", string.Empty);
        if (url != string.Empty)
        {
            Application.OpenURL(url);
        }
    }
    public void OpenMiniGam7()
    {
        string url = PlayerPrefs.GetString("MiniGameUrl7", string.Empty);
        if (url != string.Empty)
        {
            Application.OpenURL(url);
        }
    }
    public void OpenMiniGam8()
    {
        string url = PlayerPrefs.GetString("MiniGameUrl8", string.Empty);
        if (url != string.Empty)
        {
            Application.OpenURL(url);
        }
    }


}
