/*
 * Fills the profile screen from values kept in PlayerPrefs and handles the guest sign-in, which
 * gives the player a generated name and a stored icon. Start refreshes the statistics through
 * CheckXPLevel, repeats the guest sign-in if one was stored earlier, and shows or hides a set of
 * buttons by a stored flag. CheckXPLevel also turns 20 stored XP points into one level and picks a
 * rank title from the level. Name and icon go into multiPlayerData.instance, and UpdateProfilePics
 * copies them back onto the screen.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
 
public class PlayerAcheivementsHandler : MonoBehaviour
{
    public static PlayerAcheivementsHandler instance;
    public GameObject xpsharepopup;
    public GameObject LoginToFBpopup;

    public Sprite[] icons;
    public Image[] PlayerImg;
    public Text[] PlayerName;
    public Slider Slid;
    public Text CurruntCoins,TextXp,TotalWinnings,TotalGoals,TotalWins,TournamentWon,Winpercentage,SliderValueText,Rank;
    public GameObject[] buttonstohide;
    

    private float Percen;
    private int Percentage;
    
    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // Statistics are refreshed on each load of this screen, so a level earned since the last
        // visit is applied here.
        CheckXPLevel();

        if (PlayerPrefs.GetString("PrivateLogin", "NO") == "YES")
        {
            PlayAsPrivate();
        }

        if (PlayerPrefs.GetString("CanShowFreeGame", "NO") == "YES")
        {
            // Only the stored value "YES" shows the buttons; a missing key counts as "NO" and
            // hides every one of them.
            for (int i = 0; i <= buttonstohide.Length - 1; i++)
            {
                buttonstohide[i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i <= buttonstohide.Length - 1; i++)
            {
                buttonstohide[i].SetActive(false);
            }
        }

    }
    public void UpdateProfilePics()
    {
        // This fills exactly the first two slots, so PlayerImg and PlayerName each need at least
        // two entries.
        for (int i = 0; i <= 1; i++)
        {
            PlayerImg[i].sprite = multiPlayerData.instance.UserImg;
            PlayerName[i].text = multiPlayerData.instance.userName;
        }
    }

    
    void Update()
    {

    }

    static Dictionary<string, int> hx;
    public void PlayAsPrivate()
    {

        // Storing the flag lets Start repeat this guest sign-in on the next launch.
        PlayerPrefs.SetString("PrivateLogin", "YES");
        // GetString without a default returns an empty string for a missing key, so the name is
        // generated on first use and then kept.
        if (PlayerPrefs.GetString("PlayerDefaultName") == string.Empty)
        {
            // Random.Range with integers excludes the upper bound, so the id runs from 40000 to
            // 59999; 51234 gives "User00051234".
            string id = UnityEngine.Random.Range(40000, 60000).ToString();
            string userName = string.Format("{0}{1}{2}", "User", "000", id);
            PlayerPrefs.SetString("PlayerDefaultName", userName);
        }
        multiPlayerData.instance.userName = PlayerPrefs.GetString("PlayerDefaultName");

        // Stored values "1" to "20" pick icons[0] to icons[19]. Any other value, including a
        // missing key, falls to icons[20], so the array needs 21 sprites.
        switch (PlayerPrefs.GetString("PlayerDefaultpic"))
        {
            case "1":
                multiPlayerData.instance.UserImg = icons[0];
                break;
            case "2":
                multiPlayerData.instance.UserImg = icons[1];
                break;
            case "3":
                multiPlayerData.instance.UserImg = icons[2];
                break;
            case "4":
                multiPlayerData.instance.UserImg = icons[3];
                break;
            case "5":
                multiPlayerData.instance.UserImg = icons[4];
                break;
            case "6":
                multiPlayerData.instance.UserImg = icons[5];
                break;
            case "7":
                multiPlayerData.instance.UserImg = icons[6];
                break;
            case "8":
                multiPlayerData.instance.UserImg = icons[7];
                break;
            case "9":
                multiPlayerData.instance.UserImg = icons[8];
                break;
            case "10":
                multiPlayerData.instance.UserImg = icons[9];
                break;
            case "11":
                multiPlayerData.instance.UserImg = icons[10];
                break;
            case "12":
                multiPlayerData.instance.UserImg = icons[11];
                break;
            case "13":
                multiPlayerData.instance.UserImg = icons[12];
                break;
            case "14":
                multiPlayerData.instance.UserImg = icons[13];
                break;
            case "15":
                multiPlayerData.instance.UserImg = icons[14];
                break;
            case "16":
                multiPlayerData.instance.UserImg = icons[15];
                break;
            case "17":
                multiPlayerData.instance.UserImg = icons[16];
                break;
            case "18":
                multiPlayerData.instance.UserImg = icons[17];
                break;
            case "19":
                multiPlayerData.instance.UserImg = icons[18];
                break;
            case "20":
                multiPlayerData.instance.UserImg = icons[19];
                break;
            default:
                multiPlayerData.instance.UserImg = icons[20];
                break;

        }
        multiPlayerData.instance.AsignUserValues();
        LoginToFBpopup.SetActive(false);

    }

    public void CheckXPLevel()
    {

        CurruntCoins.text = " " + PlayerPrefs.GetInt("CoinsCurruncy", 0);
        TotalWinnings.text = " " + PlayerPrefs.GetInt("PlayerWinnings", 0);
        TotalGoals.text = " " + PlayerPrefs.GetInt("PlayerGoal", 0);
        
            // The text has no spaces around "of", so 3 wins in 10 games shows " 3of10".
            TotalWins.text = " " + PlayerPrefs.GetInt("NoOfGamesWin", 0) + "of" +PlayerPrefs.GetInt("TotalgamesPlayed", 0);
        
        TournamentWon.text = " " + PlayerPrefs.GetInt("TournamentWon", 0);

        // With zero games played, the division below would divide by zero, so the percentage is
        // set to 0 instead.
        if (PlayerPrefs.GetInt("TotalgamesPlayed", 0) == 0)
        {
            Percentage = 0;
            Winpercentage.text = " " + Percentage.ToString() + "%";
        }
        else
        {
            // The float cast makes this real division, and the int cast truncates: 2 wins in 3
            // games gives 66.67, shown as "66%".
            Percen = ((float)PlayerPrefs.GetInt("NoOfGamesWin", 0) / PlayerPrefs.GetInt("TotalgamesPlayed", 0) * 100);
            Percentage = (int)Percen;
            Winpercentage.text = " " + Percentage.ToString() + "%";
        }
        // Only one level is granted per call. With 45 points, this call adds one level and leaves
        // 25 points, and the next call grants another.
        if (PlayerPrefs.GetInt("GamesXPPoints", 0) >= 20)
        {
            PlayerPrefs.SetInt("GamesXP", PlayerPrefs.GetInt("GamesXP", 0) + 1);

            PlayerPrefs.SetInt("GamesXPPoints", PlayerPrefs.GetInt("GamesXPPoints", 0) - 20);
            xpsharepopup.SetActive(true);
        }
        TextXp.text = PlayerPrefs.GetInt("GamesXP", 0).ToString();
        // The bar shows progress toward the next level as a fraction of 20; 12 points give 0.6 and
        // the label "12/20".
        Slid.value = (float)PlayerPrefs.GetInt("GamesXPPoints", 0) / 20;
        SliderValueText.text = PlayerPrefs.GetInt("GamesXPPoints", 0) + "/20";
        // Each band of 10 levels maps to the next title: levels 0 to 9 give Titels[0] and 35 gives
        // Titels[3]. Levels of 110 or more stop at Titels[11], so the array needs 12 entries. A
        // negative level also falls into the first band.
        if (PlayerPrefs.GetInt("GamesXP", 0) < 10)
        {
            Rank.text = SharedPreferences.Titels[0];
        }
        else if (PlayerPrefs.GetInt("GamesXP", 0) >= 10 && PlayerPrefs.GetInt("GamesXP", 0) < 20)
        {
            Rank.text = SharedPreferences.Titels[1];
        }
        else if (PlayerPrefs.GetInt("GamesXP", 0) >= 20 && PlayerPrefs.GetInt("GamesXP", 0) < 30)
        {
            Rank.text = SharedPreferences.Titels[2];
        }
        else if (PlayerPrefs.GetInt("GamesXP", 0) >= 30 && PlayerPrefs.GetInt("GamesXP", 0) < 40)
        {
            Rank.text = SharedPreferences.Titels[3];
        }
        else if (PlayerPrefs.GetInt("GamesXP", 0) >= 40 && PlayerPrefs.GetInt("GamesXP", 0) < 50)
        {
            Rank.text = SharedPreferences.Titels[4];
        }
        else if (PlayerPrefs.GetInt("GamesXP", 0) >= 50 && PlayerPrefs.GetInt("GamesXP", 0) < 60)
        {
            Rank.text = SharedPreferences.Titels[5];
        }
        else if (PlayerPrefs.GetInt("GamesXP", 0) >= 60 && PlayerPrefs.GetInt("GamesXP", 0) < 70)
        {
            Rank.text = SharedPreferences.Titels[6];
        }
        else if (PlayerPrefs.GetInt("GamesXP", 0) >= 70 && PlayerPrefs.GetInt("GamesXP", 0) < 80)
        {
            Rank.text = SharedPreferences.Titels[7];
        }
        else if (PlayerPrefs.GetInt("GamesXP", 0) >= 80 && PlayerPrefs.GetInt("GamesXP", 0) < 90)
        {
            Rank.text = SharedPreferences.Titels[8];
        }
        else if (PlayerPrefs.GetInt("GamesXP", 0) >= 90 && PlayerPrefs.GetInt("GamesXP", 0) < 100)
        {
            Rank.text = SharedPreferences.Titels[9];
        }
        else if (PlayerPrefs.GetInt("GamesXP", 0) >= 100 && PlayerPrefs.GetInt("GamesXP", 0) <110)
        {
            Rank.text = SharedPreferences.Titels[10];
        }
        else if (PlayerPrefs.GetInt("GamesXP", 0) >=110)
        {
            Rank.text = SharedPreferences.Titels[11];
        }
    }

   
}
