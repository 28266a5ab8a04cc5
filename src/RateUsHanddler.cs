using UnityEngine;

public class RateUsHanddler : MonoBehaviour
{
    public GameObject RateUsDialog;
    public GameObject Facebookpopup;
    public GameObject freegamepopup;
    public AdManager ads;
    public RattingHandler rating;
    public static int gamecountforhealth = 0;
    void Start()
    {
        // The free-game interval is forced to 8 on every start.
        PlayerPrefs.SetInt("Freepoupcounter", 8);
        
    }

    public void CheckForGameover()
    {      
        PlayerPrefs.SetInt("gameovercount", PlayerPrefs.GetInt("gameovercount", 0) + 1);
        PlayerPrefs.SetInt("gameoverFBcount", PlayerPrefs.GetInt("gameoverFBcount", 0) + 1);
        PlayerPrefs.SetInt("gameoverFGpopup", PlayerPrefs.GetInt("gameoverFGpopup", 0) + 1);

        Debug.LogError("fbcounter = " + PlayerPrefs.GetInt("fbcounter"));
        Debug.LogError("rateCounter = " + PlayerPrefs.GetInt("rateCounter"));
        Debug.LogError("Freepoupcounter = " + PlayerPrefs.GetInt("Freepoupcounter"));



        // Only one prompt per game over, in priority order: social, free game, rating, otherwise
        // an ad. A count fires once it reaches its target, so a prompt held back by an earlier one
        // comes at the next game over; a target that is unset (0) never fires.
        if (PlayerPrefs.GetInt("fbcounter") > 0 && PlayerPrefs.GetInt("gameoverFBcount", 0) >= PlayerPrefs.GetInt("fbcounter"))
        {
            Facebookpopup.SetActive(true);
            PlayerPrefs.SetInt("gameoverFBcount", 0);
        }
        else if (PlayerPrefs.GetInt("Freepoupcounter") > 0 && PlayerPrefs.GetInt("gameoverFGpopup", 0) >= PlayerPrefs.GetInt("Freepoupcounter"))
        {
            freegamepopup.SetActive(true);
            PlayerPrefs.SetInt("gameoverFGpopup", 0);
        }
        else if (PlayerPrefs.GetInt("rateCounter") > 0 && PlayerPrefs.GetInt("gameovercount", 0) >= PlayerPrefs.GetInt("rateCounter"))
        {
            
            ControllRating();
            PlayerPrefs.SetInt("gameovercount", 0);
        }
        else
        {
            ads.adsForGameover();
        }
    }

    public void ControllRating()
    {
        rating.ShowRatePopup();
        // Resets the game counter whenever the rating popup is shown.
        PlayerPrefs.SetInt("gamecount", 0);
    }
}
