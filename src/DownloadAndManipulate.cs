/*
 * Probes the network, then fetches sixteen property-list files of names one after another and
 * stores their entries in PlayerPrefs. Start launches checkforconnection, which requests one small
 * file. If any bytes arrive it starts DownloadPlist; otherwise it hides the downloading object and
 * tries again five seconds later. DownloadPlist walks the lists in a fixed order and skips each
 * list whose GameData flag already reads "YES". It turns every fetched response into a
 * key-to-value dictionary with manipulateXMLString and writes entries "1" up to that list's
 * GameData length under the list name plus the number. The PlayerPrefs flags, keyed by names held
 * in GameData, are the state shared across runs, and the downloading object shows progress while a
 * pass is running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml.Serialization;

/// <summary>
/// Its lifecycle is driven by Unity: Start begins the probe, and the download coroutine keeps its
/// own loop state, so the component must stay enabled while it runs.
/// </summary>
public class DownloadAndManipulate : MonoBehaviour
{
    /// <summary>
    /// Progress indicator. Start shows it, the AmericanBoys branch shows it, and the probe-failure
    /// path and the end of DownloadPlist hide it. It must be assigned in the inspector, because
    /// every path calls SetActive on it.
    /// </summary>
    public GameObject downloading;

    /// <summary>
    /// Source addresses, one per list. These public static fields are read only inside
    /// DownloadPlist's switch, so anything that reassigns them before the pass reaches that list
    /// changes what is fetched.
    /// </summary>
    public static string AmericanBoys = "https://downloads.example/names/AmericanBoys.plist";
    public static string AmericanGirls = "https://downloads.example/names/AmericanGirls.plist";
    public static string ChineseBoys = "https://downloads.example/names/ChineseBoys.plist";
    public static string ChineseGirls = "https://downloads.example/names/ChineseGirls.plist";
    public static string IndianBoys = "https://downloads.example/names/IndianBoys.plist";
    public static string IndianGirls = "https://downloads.example/names/IndianGirls.plist";
    public static string MuslimBoys = "https://downloads.example/names/MuslimBoys.plist";
    public static string MuslimGirls = "https://downloads.example/names/MuslimGirls.plist";

    public static string BollywoodBoys = "https://downloads.example/names/BollywoodBoys.plist";
    public static string BollywoodGirls = "https://downloads.example/names/BollywoodGirls.plist";

    public static string ChineseHero = "https://downloads.example/names/ChineseHero.plist";
    public static string ChineseHeroins = "https://downloads.example/names/ChineseHeroins.plist";

    public static string HollywoodBoys = "https://downloads.example/names/HollywoodBoys.plist";
    public static string HollywoodGirls = "https://downloads.example/names/HollywoodGirls.plist";

    public static string SportsBoys = "https://downloads.example/names/SportsBoys.plist";
    public static string SportsGirls = "https://downloads.example/names/SportsGirls.plist";

    /// <summary>
    /// Holds the dictionary parsed from the most recent response. Each handled list replaces it, so
    /// after a pass it holds only the last list that was fetched successfully.
    /// </summary>
    Dictionary<string, string> MyDictionary = new Dictionary<string, string>();

    /// <summary>
    /// Starts the probe and, on a first launch, sets the indicator from the device's reported
    /// reachability. The probe runs until its first yield before the reachability check executes.
    /// </summary>
    void Start()
    {
        // The probe runs as a coroutine, so this call returns at the probe's first yield, and the
        // code below still runs in this same frame.
        StartCoroutine(checkforconnection());

        // The default "YES" makes a fresh install count as a first launch. DownloadPlist writes
        // "NO" as its first step, so once any pass has started, later launches leave the indicator
        // untouched here.
        if (PlayerPrefs.GetString("camefirsttime", "YES") == "YES")
        {
            // This checks only that some network interface is available, not that the server can
            // be reached. The probe's result decides whether anything is downloaded.
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                downloading.SetActive(true);
            }
            else
            {
                downloading.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Decides whether to download by fetching one file and counting the bytes received. Success
    /// hands control to DownloadPlist. Failure hides the indicator, waits five seconds and starts a
    /// fresh copy of this coroutine, so retries continue with no limit until a response has bytes.
    /// </summary>
    public IEnumerator checkforconnection()
    {
        // The content of the file is never read; only whether any bytes came back matters.
        WWW www = new WWW("https://downloads.example/ping.png");
        yield return www;
        // After yielding the request, Unity resumes this coroutine only when the request has
        // finished, so this check passes once control returns.
        if (www.isDone)
        {
            // A failed request, or one that returns an empty body, counts as no connection. For
            // example, a reply of zero bytes takes the retry path below.
            if (www.bytesDownloaded > 0)
            {
                // DownloadPlist runs as its own coroutine, so this probe goes on to finish
                // independently of it.
                StartCoroutine(DownloadPlist());
                yield return true;
            }
            else
            {
                // Hiding the indicator here undoes what Start may have shown from the reachability
                // flag when the server could not actually be reached.
                downloading.SetActive(false);
                yield return new WaitForSeconds(5);
                // Each retry is a new coroutine that repeats the whole probe, including the
                // five-second wait if it fails again.
                StartCoroutine(checkforconnection());
                yield return false;
            }
        }
    }
    void Update()
    {

    }

    /// <summary>
    /// Downloads and stores every list whose flag is not yet "YES". The lists are handled one at a
    /// time, in the order 1 through 16 of the switch. A list whose request fails logs the error and
    /// leaves its flag unset, so a later pass fetches it again. An exception thrown while a list is
    /// being stored ends the whole pass, and the finally block still runs.
    /// </summary>
    IEnumerator DownloadPlist()
    {
         // This is written before any list is fetched, so Start treats later launches as not first
         // even when this pass does not complete.
         PlayerPrefs.SetString("camefirsttime", "NO");
        string url = string.Empty;
        string genretion = string.Empty;
        // Counter for the list loop, declared outside the for statement and reset to 1 when the
        // loop starts.
        int no = 0;

        try
        {
        // Each pass through the loop picks one list through the switch. Exactly one branch of the
        // following else-if chain can match, because genretion holds a single name; when that
        // list's flag is already "YES" no branch runs and the loop moves on.
        for (no = 1; no <= 16; no++)
        {
            switch (no)
            {
                case 1:
                    url = AmericanBoys;
                    genretion = "AmericanBoys";
                    break;
                case 2:
                    url = AmericanGirls;
                    genretion = "AmericanGirls";
                    break;
                case 3:
                    url = ChineseBoys;
                    genretion = "ChineseBoys";
                    break;
                case 4:
                    url = ChineseGirls;
                    genretion = "ChineseGirls";
                    break;
                case 5:
                    url = MuslimBoys;
                    genretion = "MuslimBoys";
                    break;
                case 6:
                    url = MuslimGirls;
                    genretion = "MuslimGirls";
                    break;
                case 7:
                    url = IndianBoys;
                    genretion = "IndianBoys";
                    break;
                case 8:
                    url = IndianGirls;
                    genretion = "IndianGirls";
                    break;
                case 9:
                    url = BollywoodBoys;
                    genretion = "BollywoodBoys";
                    break;
                case 10:
                    url = BollywoodGirls;
                    genretion = "BollywoodGirls";
                    break;
                case 11:
                    url = ChineseHero;
                    genretion = "ChineseHero";
                    break;
                case 12:
                    url = ChineseHeroins;
                    genretion = "ChineseHeroins";
                    break;
                case 13:
                    url = HollywoodBoys;
                    genretion = "HollywoodBoys";
                    break;
                case 14:
                    url = HollywoodGirls;
                    genretion = "HollywoodGirls";
                    break;
                case 15:
                    url = SportsBoys;
                    genretion = "SportsBoys";
                    break;
                case 16:
                    url = SportsGirls;
                    genretion = "SportsGirls";
                    break;
            }
       
            // Every branch below follows the same pattern and differs only in its GameData flag
            // key and length constant. Only this first branch shows the indicator.
            if (genretion == "AmericanBoys" && PlayerPrefs.GetString(GameData.IsAmericanBoysDownloaded,"NO")!="YES")
            {
                downloading.SetActive(true);
                // A new request is made for each list. The coroutine suspends at the next yield
                // until the response arrives, so at most one list request is in flight at once.
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                // A null or empty error string counts as success. The body is then parsed, and the
                // flag is set only after all entries have been written.
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    // The parsed dictionary is keyed by the plist key text. The loop below looks
                    // up the keys "1", "2" and so on, so the file must contain every number up to
                    // the length constant, or the lookup throws and ends the pass.
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.Englishboymaxlenght; i++)
                    {
                        // Stores each entry under the list name plus its number. For example, with
                        // i = 3 the entry under key "3" is saved as "AmericanBoys3". Keys in the
                        // file beyond the length constant are ignored.
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    // Reads back and logs every stored entry in this list through the error log
                    // channel.
                    for (int i = 1; i <= GameData.Englishboymaxlenght; i++)
                    {
                        Debug.LogError(genretion + i +" = "+ PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    // Marks the list done, so this branch and its request are skipped in later
                    // passes, even after a restart.
                    PlayerPrefs.SetString(GameData.IsAmericanBoysDownloaded, "YES");
                }
                else
                {
                    // Only the error text is logged. The flag stays unset, so this list is
                    // requested again the next time DownloadPlist runs.
                    Debug.LogError(wwwFinal.error);
                }
            }
           else if (genretion == "AmericanGirls" && PlayerPrefs.GetString(GameData.IsAmericanGirlsDownloaded, "NO") != "YES")
            {
                // From this branch on, the indicator is not shown again; it stays in whatever
                // state the earlier code left it.
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.EnglishGirlmaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.EnglishGirlmaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsAmericanGirlsDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }

            else if (genretion == "ChineseBoys" && PlayerPrefs.GetString(GameData.IsChineseBoysDownloaded,"NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.Chineseboymaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.Chineseboymaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsChineseBoysDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }
            else if (genretion == "ChineseGirls" && PlayerPrefs.GetString(GameData.IsChineseGirlsDownloaded,"NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.ChineseGirlmaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.ChineseGirlmaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsChineseGirlsDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }

            else if (genretion == "MuslimBoys" && PlayerPrefs.GetString(GameData.IsMuslimBoysDownloaded,"NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.Muslimboymaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.Muslimboymaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsMuslimBoysDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }
            else if (genretion == "MuslimGirls" && PlayerPrefs.GetString(GameData.IsMuslimGirlsDownloaded,"NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.MuslimGirlmaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.MuslimGirlmaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsMuslimGirlsDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }

            else if (genretion == "IndianBoys" && PlayerPrefs.GetString(GameData.IsIndianBoysDownloaded,"NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    // The IndianBoys and IndianGirls lists use the Hinduboymaxlenght and
                    // Hindugirlmaxlenght constants as their lengths.
                    for (int i = 1; i <= GameData.Hinduboymaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.Hinduboymaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsIndianBoysDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }
            else if (genretion == "IndianGirls" && PlayerPrefs.GetString(GameData.IsIndianGirlsDownloaded,"NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.Hindugirlmaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.Hindugirlmaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsIndianGirlsDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }
            else if (genretion == "BollywoodBoys" && PlayerPrefs.GetString(GameData.IsBollywoodBoysDownloaded,"NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.BollywoodBoysmaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.BollywoodBoysmaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsBollywoodBoysDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }
            else if (genretion == "BollywoodGirls" && PlayerPrefs.GetString(GameData.IsBollywoodGirlsDownloaded, "NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.BollywoodGirlsmaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.BollywoodGirlsmaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsBollywoodGirlsDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }
            else if (genretion == "ChineseHero" && PlayerPrefs.GetString(GameData.IsChineseHerosDownloaded, "NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    // The ChineseHero flag key in GameData is IsChineseHerosDownloaded. These flag
                    // names are used exactly as written, and renaming one in GameData must be
                    // matched here.
                    for (int i = 1; i <= GameData.ChineseHeromaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.ChineseHeromaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsChineseHerosDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }
            else if (genretion == "ChineseHeroins" && PlayerPrefs.GetString(GameData.IsChineseHeroinsDownloaded,"NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.ChineseHeroinsmaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.ChineseHeroinsmaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsChineseHeroinsDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }
            else if (genretion == "HollywoodBoys" && PlayerPrefs.GetString(GameData.IsHollywoodBoyssDownloaded,"NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.HollywoodBoysmaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.HollywoodBoysmaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    // This flag key ends in "Boyss". It has to match the key checked in the
                    // condition of this branch, or the list would be fetched on every pass.
                    PlayerPrefs.SetString(GameData.IsHollywoodBoyssDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }
            else if (genretion == "HollywoodGirls" && PlayerPrefs.GetString(GameData.IsHollywoodGirlsDownloaded,"NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.HollywoodGirlsmaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.HollywoodGirlsmaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsHollywoodGirlsDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }
            else if (genretion == "SportsBoys" && PlayerPrefs.GetString(GameData.IsSportsBoyssDownloaded,"NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.SportsBoysmaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.SportsBoysmaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsSportsBoyssDownloaded, "YES");
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }
            else if (genretion == "SportsGirls" && PlayerPrefs.GetString(GameData.IsSportsGirlsDownloaded,"NO")!="YES")
            {
                WWW wwwFinal = new WWW(url);
                yield return wwwFinal;
                if (string.IsNullOrEmpty(wwwFinal.error))
                {
                    MyDictionary = manipulateXMLString(wwwFinal.text);
                    for (int i = 1; i <= GameData.Sportsgirlsmaxlenght; i++)
                    {
                        PlayerPrefs.SetString(genretion + i.ToString(), MyDictionary[i.ToString()]);
                    }
                    for (int i = 1; i <= GameData.Sportsgirlsmaxlenght; i++)
                    {
                        Debug.LogError(genretion + i + " = " + PlayerPrefs.GetString(genretion + i.ToString()));
                    }
                    PlayerPrefs.SetString(GameData.IsSportsGirlsDownloaded, "YES");
                    // The last list also hides the indicator, but only on success; the finally
                    // block below hides it on every path.
                    downloading.SetActive(false);
                }
                else
                {
                    Debug.LogError(wwwFinal.error);
                }
            }
        }
        }
        finally
        {
            // However the pass ends (the last list already stored or failed, or a list that
            // throws), the indicator is hidden.
            downloading.SetActive(false);
        }
        
    }
    /// <summary>
    /// Turns plist text into a dictionary by plain string splitting, not by an XML parser. Keys and
    /// values are paired by position, so the i-th key gets the i-th string value. It expects each
    /// key to be followed by exactly one string value, with no key repeated, because Dictionary.Add
    /// throws on a duplicate key.
    /// </summary>
    Dictionary<string, string> manipulateXMLString(string xmlFile)
    {
        List<string> listKeys = new List<string>();
        List<string> listValues = new List<string>();
        Dictionary<string, string> local_Dictionary = new Dictionary<string, string>();
        string key = string.Empty;
        string value = string.Empty;
        // Splitting on the opening tags makes each fragment begin with the text of one element.
        // For example,
        // "<dict><key>1</key><string>Ann</string><key>2</key><string>Bo</string></dict>" gives
        // "<dict>", "1</key>", "Ann</string>", "2</key>" and "Bo</string></dict>".
        string[] fragments = xmlFile.Split(new string[] { "<key>", "<string>", "<integer>" }, StringSplitOptions.None); // split the XML string with given key to get the keys

        // Fragments that contain neither closing tag are dropped. These include the header before
        // the first key, and any value that follows an integer tag, because that fragment holds
        // "</integer>".
        foreach (string s in fragments)
        {
            // A key fragment such as "1</key>" followed by whitespace loses its closing tag and
            // then its surrounding whitespace, leaving "1".
            if (s.Contains("</key>"))
            {
                key = s.Replace("</key>", string.Empty);
                key = key.Trim();
                listKeys.Add(key);
            }
            if (s.Contains("</string>"))
            {
                // The last value in a dict carries the closing dict and plist tags after it. The
                // Replace used in the else branch would keep that trailing markup, so this branch
                // cuts the text at the first closing tag instead.
                if (s.Contains("</dict>"))
                {
                    // In "Bo</string></dict>" the first "</" is at index 2, so the substring is
                    // "Bo".
                    int endIndex = s.IndexOf("</");
                    string m_value = s;
                    // An endIndex of 0 means an empty value, which is added as one.
                    if (endIndex >= 0)
                    {
                        m_value = m_value.Substring(0, endIndex);
                        m_value = m_value.Trim();
                        listValues.Add(m_value);
                    }
                }
                else
                {
                    // Only the closing string tag is removed, and Trim then strips the whitespace
                    // between elements, so "Ann</string>" followed by a newline becomes "Ann".
                    value = s.Replace("</string>", string.Empty);
                    value = value.Trim();
                    listValues.Add(value);
                }
            }
        }

        // The loop runs over the key count, so listValues needs at least that many items. For
        // example, two keys with the values Ann and Bo give {"1": "Ann", "2": "Bo"}.
        for (int i = 0; i < listKeys.Count; i++)
        {
            local_Dictionary.Add(listKeys[i], listValues[i]);
        }
        // A new dictionary is built on every call, so the caller's previous MyDictionary is
        // replaced, not merged.
        return local_Dictionary;
    }
}
