/*
 * Shows a rating prompt and, on submit, makes a web request before opening the store page. On a
 * response with data, checkConnection grants a one-time 2000-coin reward when CanRate_ is YES and
 * no rating was recorded, marks the game rated and closes the panel. An empty response shows the
 * offline button instead. ShowRatePopup uses the same two flags to pick the reward or plain text,
 * so the reward text appears only while the reward can still be paid.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RattingHandler : MonoBehaviour
{
    /// <summary>
    /// Static, so the last value from SetRateStars is shared by all instances.
    /// </summary>
    public static int rateStars = 5;

    public GameObject rattingUIPanel;

    public GameObject Text_Reward;
    public GameObject Text_Simple;

    public bool allowLowRatting=false;

    bool coroutine;

    public GameObject internetOffButton;

    public bool offline;
   

    private static RattingHandler instance;
    /// <summary>
    /// Finds a handler in the scene on first use and caches it; it stays null if none exists.
    /// </summary>
    public static RattingHandler Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<RattingHandler>();
            }
            return instance;
        }
    }

    // Use this for initialization
    void Awake()
    {
        
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetRateStars(int val)
    {
        FlushStarsBeforeShow();
        rateStars = val;
        FillStarsWithAnim();
    }

    void FlushStarsBeforeShow()
    {

    }

    void FillStarsWithAnim()
    {

    }


    
    public void Submit()
    {
        StartCoroutine(checkConnection());
    }

    public IEnumerator checkConnection()
    {
        WWW www = new WWW("https://connectivity.example/ping.png");

        yield return www;
        // A finished request with any bytes counts as online, and one that finished with zero
        // bytes takes the else branch.
        if (www.isDone && www.bytesDownloaded > 0)
        {
            if (PlayerPrefs.GetString("CanRate_", "NO") == "YES" && PlayerPrefs.GetString("alreadyRated", "NO") != "YES")
            {

                // The reward is checked before alreadyRated is set to YES, so it is paid at most
                // once.
                PlayerPrefs.SetInt("CoinsCurruncy", PlayerPrefs.GetInt("CoinsCurruncy", 0) + 2000);
            }
            PlayerPrefs.SetString("alreadyRated", "YES");
            if (allowLowRatting)
            {
                Application.OpenURL(GameSbrData.packageURL);

            }
            else
            {
                Application.OpenURL(GameSbrData.packageURL);
            }

            rattingUIPanel.SetActive(false);

            yield return true;
        }

        else if (www.isDone && www.bytesDownloaded == 0)
        {
            internetOffButton.SetActive(true);

            yield return false;
        }
    }

    public void ShowRatePopup()
    {
        if (PlayerPrefs.GetString("CanRate_", "NO") == "YES" && PlayerPrefs.GetString("alreadyRated", "NO") != "YES")
        {
            Text_Reward.SetActive(true);
            Text_Simple.SetActive(false);
        }
        else
        {
            Text_Reward.SetActive(false);
            Text_Simple.SetActive(true);
        }
        rattingUIPanel.SetActive(true);
    }

    public void RateLater()
    {
        GameSbrData.rateAfterNo=true;


        rattingUIPanel.SetActive(false);

    }

    public void OnFacebook()
    {
        Application.OpenURL(GameSbrData.facebook_url);
    }

    void SendMail()
    {
        Debug.Log("Open Email");
        string email = "feedback@studio.example";
        // EscapeURL encodes spaces as +, which mail clients would show literally, so each + is
        // replaced with %20.
        string subject = WWW.EscapeURL("American Sniper Commando").Replace("+", "%20");
        string body = WWW.EscapeURL("Please tells us below what you don't like about our game.\n\nWe will do our best to fix it.").Replace("+", "%20");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }

}
