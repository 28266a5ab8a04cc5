/*
 * Rotates four special deals once a day and shows timed offer panels. A start stamp is kept in
 * PlayerPrefs as Years to Seconds, and the deadline is one day after it. Start shows the stored
 * deal, advances it on the first launch and whenever the deadline has passed, then starts a
 * per-second countdown. The public checkForOffers acts only once a gameEnds count passes 4. It
 * then shows either the one-time offer, which is keyed by its own _OTO stamp, or the special pack
 * panel. A purchase flag stored as true stops the matching panel.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;

public class specielPackManager : MonoBehaviour
{
    public static specielPackManager _instance;

    public GameObject specielPackpanel;
    public GameObject oneTimeOffer;
    public GameObject deal1,deal2,deal3,deal4;
    public Text Days, Hours, Minutes, Seconds;

    /// <summary>
    /// Deadline for the current deal: the stored stamp plus one day.
    /// </summary>
    DateTime _today;

    /// <summary>
    /// Start of the one-time offer window, read from the _OTO keys.
    /// </summary>
    DateTime _todayOneTimeOffer;

    // Use this for initialization
    void Awake()
    {
        _instance = this;
    }
    void Start()
    {
        // A zero year means no stamp is saved, so now becomes the start of the current deal's day.
        if (PlayerPrefs.GetInt("Years", 0) == 0)
        {
            PlayerPrefs.SetInt("Years", System.DateTime.Now.Year);
            PlayerPrefs.SetInt("Months", System.DateTime.Now.Month);
            PlayerPrefs.SetInt("Days", System.DateTime.Now.Day);
            PlayerPrefs.SetInt("Hours", System.DateTime.Now.Hour);
            PlayerPrefs.SetInt("Minutes", System.DateTime.Now.Minute);
            PlayerPrefs.SetInt("Seconds", System.DateTime.Now.Second);
        }

        _today = new System.DateTime(PlayerPrefs.GetInt("Years"),
                                   PlayerPrefs.GetInt("Months"),
                                   PlayerPrefs.GetInt("Days"),
                                   PlayerPrefs.GetInt("Hours"),
                                   PlayerPrefs.GetInt("Minutes"),
                                   PlayerPrefs.GetInt("Seconds"));

        _today = _today.AddDays(1);
        // The saved deal is shown; NextOffer below changes it when the day moves on.
        deal1.SetActive(PlayerPrefs.GetString("Deal1Active", "YES") == "YES");
        // These keys have no default, so on a fresh install only deal1 is shown.
        deal2.SetActive(PlayerPrefs.GetString("Deal2Active") == "YES");
        deal3.SetActive(PlayerPrefs.GetString("Deal3Active") == "YES");
        deal4.SetActive(PlayerPrefs.GetString("Deal4Active") == "YES");
        // On the first launch the deal moves on once, so deal2 is shown; NextOffer then stores
        // FirsttimeLoaded as NO.
        if (PlayerPrefs.GetString("FirsttimeLoaded", "YES") == "YES")
        {
		  NextOffer();
        }
            
        double timeUnTilNextAd = (_today - System.DateTime.Now).TotalSeconds;
        // Once the deadline has passed, the stamp is deleted, the deal advances and Start runs
        // again, which stores now as the new start. At exactly zero neither branch runs.
        if (timeUnTilNextAd < 0)
        {
            PlayerPrefs.DeleteKey("Years");
            NextOffer();
            Start();
        }
        else if (timeUnTilNextAd > 0)
        {

            StartCoroutine("startCounter");
        }
    
    }
    /// <summary>
    /// Cycles 1, 2, 3, 4 and back to 1, writing all four flags and matching the shown objects. A
    /// missing Deal1Active counts as YES; if it is NO and no other flag is YES, nothing changes.
    /// </summary>
    public void NextOffer()
    {
        PlayerPrefs.SetString("FirsttimeLoaded", "NO");
        if (PlayerPrefs.GetString("Deal1Active", "YES") == "YES")
        {
            PlayerPrefs.SetString("Deal1Active", "NO");
            PlayerPrefs.SetString("Deal2Active", "YES");
            PlayerPrefs.SetString("Deal3Active", "NO");
            PlayerPrefs.SetString("Deal4Active", "NO");

            deal1.SetActive(false);
            deal2.SetActive(true);
            deal3.SetActive(false);
            deal4.SetActive(false);
        }
        else if (PlayerPrefs.GetString("Deal2Active")== "YES")
        {
            PlayerPrefs.SetString("Deal1Active", "NO");
            PlayerPrefs.SetString("Deal2Active", "NO");
            PlayerPrefs.SetString("Deal3Active", "YES");
            PlayerPrefs.SetString("Deal4Active", "NO");
            deal1.SetActive(false);
            deal2.SetActive(false);
            deal3.SetActive(true);
            deal4.SetActive(false);
        }
        else if (PlayerPrefs.GetString("Deal3Active") == "YES")
        {
            PlayerPrefs.SetString("Deal1Active", "NO");
            PlayerPrefs.SetString("Deal2Active", "NO");
            PlayerPrefs.SetString("Deal3Active", "NO");
            PlayerPrefs.SetString("Deal4Active", "YES");
            deal1.SetActive(false);
            deal2.SetActive(false);
            deal3.SetActive(false);
            deal4.SetActive(true);
        }
        else if (PlayerPrefs.GetString("Deal4Active") == "YES")
        {
            PlayerPrefs.SetString("Deal1Active", "YES");
            PlayerPrefs.SetString("Deal2Active", "NO");
            PlayerPrefs.SetString("Deal3Active", "NO");
            PlayerPrefs.SetString("Deal4Active", "NO");
            deal1.SetActive(true);
            deal2.SetActive(false);
            deal3.SetActive(false);
            deal4.SetActive(false);
        }
    }
    public void checkForOffers()
    {
        if (PlayerPrefs.GetInt("Years_OTO", 0) == 0)
        {
            PlayerPrefs.SetInt("Years_OTO", System.DateTime.Now.Year);
            PlayerPrefs.SetInt("Months_OTO", System.DateTime.Now.Month);
            PlayerPrefs.SetInt("Days_OTO", System.DateTime.Now.Day);
            PlayerPrefs.SetInt("Hours_OTO", System.DateTime.Now.Hour);
            PlayerPrefs.SetInt("Minutes_OTO", System.DateTime.Now.Minute);
            PlayerPrefs.SetInt("Seconds_OTO", System.DateTime.Now.Second);
        }

        // one time offer's date values
        _todayOneTimeOffer = new System.DateTime(PlayerPrefs.GetInt("Years_OTO"),
                                                 PlayerPrefs.GetInt("Months_OTO"),
                                                 PlayerPrefs.GetInt("Days_OTO"),
                                                 PlayerPrefs.GetInt("Hours_OTO"),
                                                 PlayerPrefs.GetInt("Minutes_OTO"),
                                                 PlayerPrefs.GetInt("Seconds_OTO"));

        if (PlayerPrefs.GetInt("Years", 0) == 0)
        {

            PlayerPrefs.SetInt("Years", System.DateTime.Now.Year);
            PlayerPrefs.SetInt("Months", System.DateTime.Now.Month);
            PlayerPrefs.SetInt("Days", System.DateTime.Now.Day);
            PlayerPrefs.SetInt("Hours", System.DateTime.Now.Hour);
            PlayerPrefs.SetInt("Minutes", System.DateTime.Now.Minute);
            PlayerPrefs.SetInt("Seconds", System.DateTime.Now.Second);
        }

        _today = new System.DateTime(PlayerPrefs.GetInt("Years"),
                                  PlayerPrefs.GetInt("Months"),
                                  PlayerPrefs.GetInt("Days"),
                                  PlayerPrefs.GetInt("Hours"),
                                  PlayerPrefs.GetInt("Minutes"),
                                  PlayerPrefs.GetInt("Seconds"));

        _today = _today.AddDays(1);

        // Once more than a full day past the deadline, the stamp is cleared and the method runs
        // again with now as the start, and return stops this pass. For example, stamped at 09:00
        // with the deadline at 09:00 the next day, at 10:00 a day after that it is about 1.04 days
        // past.
        if ((System.DateTime.Now - _today).TotalDays >= 1)
        {
            PlayerPrefs.DeleteKey("Years");
            checkForOffers();
            return;
        }

        double timeUnTilNextAd = (_today - System.DateTime.Now).TotalSeconds;

        // The default of 1 keeps a fresh install below the threshold; once the count is over 4 it
        // goes back to 0.
        if (PlayerPrefs.GetInt("gameEnds", 1) > 4)
        {
            PlayerPrefs.SetInt("gameEnds", 0);
            // If more than seven days have passed since the _OTO stamp and the offer is not
            // bought, the stamp is deleted, the offer shown, and the recursive call stores now as
            // the new stamp. Since gameEnds is already 0, that call goes no further.
            if ((System.DateTime.Now - _todayOneTimeOffer).TotalDays > 7 && PlayerPrefs.GetString("OneTimeOfferPurchased", "false") != "true")
            {
                PlayerPrefs.DeleteKey("Years_OTO");
                showOneTimeOffer();
                checkForOffers();
            }
            else if (timeUnTilNextAd > 0)
            {

                StartCoroutine("startCounter");
                if (PlayerPrefs.GetString("SpecielPackPurchased", "false") != "true")
                {
                    specielPackpanel.SetActive(true);
                }
            }
        }

    }
    /// <summary>
    /// Waits one second before the first update, so the texts keep their old values for that
    /// second. It then shows the time left to the deadline, closes the panel once the deadline has
    /// passed, and starts itself again each time, so it keeps running after closing.
    /// </summary>
    IEnumerator startCounter()
    {
        yield return new WaitForSeconds(1);

        TimeSpan timeSpan = _today - System.DateTime.Now;

        Days.text = timeSpan.Days.ToString();
        Hours.text = timeSpan.Hours.ToString();
        Minutes.text = timeSpan.Minutes.ToString();
        Seconds.text = timeSpan.Seconds.ToString();

        if ((_today - System.DateTime.Now).TotalSeconds < 0)
        {
            closeThis();
        }
        StartCoroutine("startCounter");
    }

   

   
    public void closeThis()
    {
        specielPackpanel.SetActive(false);

    }
    public void showOneTimeOffer()
    {
        if (PlayerPrefs.GetString("OneTimeOfferPurchased", "false") == "true")
        {
            return;
        }
        oneTimeOffer.SetActive(true);
    }
    public void showThreeDayOffer()
    {
        if (PlayerPrefs.GetString("SpecielPackPurchased", "false") == "true")
        {
            return;
        }
        // Returns only when both levels are below their thresholds; with the defaults of 1 and 33,
        // nothing is shown.
        if (PlayerPrefs.GetInt("LatestunlockLevel", 1) < 5 && PlayerPrefs.GetInt("LastLatestunlockLevel",33)<36)
        {
            return;
        }
        DateTime _today = new System.DateTime(PlayerPrefs.GetInt("Years"),
                                  PlayerPrefs.GetInt("Months"),
                                  PlayerPrefs.GetInt("Days"),
                                  PlayerPrefs.GetInt("Hours"),
                                  PlayerPrefs.GetInt("Minutes"),
                                  PlayerPrefs.GetInt("Seconds"));
        // This window is three days from the same deal stamp, held in a local variable that hides
        // the field.
        _today = _today.AddDays(3);

        double timeUnTilNextAd = (_today - System.DateTime.Now).TotalSeconds;
        if (timeUnTilNextAd > 0)
        {
            specielPackpanel.SetActive(true);
        }
    }

   
    public void closingPanel_ShowAd()
    {
    }

    public void BuyBestDeal()
    {
        // Hands the purchase to InAppPurchaseHandler, then hides the panel.
        InAppPurchaseHandler.Instance.BestDeal();
        specielPackpanel.SetActive(false);
    }
    public void buyOneTimeOffer()
    {
        // Only hides the panel while the offer is not marked as purchased; the flag itself is not
        // set here.
        if (PlayerPrefs.GetString("OneTimeOfferPurchased", "false") != "true")
        {
            oneTimeOffer.SetActive(false);
        }
    }
}
