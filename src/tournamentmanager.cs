/*
 * Runs an eight-entrant knockout bracket in which one slot holds the local user and the other
 * seven hold generated names with downloaded or bundled pictures. When the panel is enabled for a
 * new tournament, it blanks the bracket and downloads one picture per group in turn. It then fills
 * the eight slots, copies them into tournamentdata and, after a delay, loads the
 * ShootAndGoalKeeper scene against the user's first-round opponent. When the object starts after
 * such a match, waitanddecide restores the bracket from tournamentdata, settles the user's match
 * from playerwin, draws the other matches at random, moves to the next round and loads the next
 * match. The round and win flags are static so they persist across these scene loads, and an exit
 * popup can hold back a pending load until Cancel or confirm is chosen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene component that Awake publishes through instance. The Image, Text and GameObject fields are
/// assigned in the scene. The code assumes that each user, match, semifinal and final Image has
/// child objects at every index it touches: 0 and 2 on the user images, and 0, 1, 2 and 4 on the
/// match and semifinal images. A missing child makes GetChild throw.
/// </summary>
public class tournamentmanager : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so it refers to whichever instance woke most recently.
    /// </summary>
    public static tournamentmanager instance;

    public static string url = "https://files.example/photos.1";
    public static int[] englishboy1 = { 1, 5 };
    public static int[] englishgirl1 = { 1, 5 };
    /// <summary>
    /// chineseboy1[0] is the fallback that selectplayerdetails uses when the ChineseBoypicno
    /// preference has no stored value yet.
    /// </summary>
    public static int[] chineseboy1 = { 1, 5 };
    public static int[] chinesegirl1 = { 1, 5 };
    public static int[] hinduboy1 = { 1, 5 };
    public static int[] hindugirl1 = { 1, 5 };
    public static int[] muslimboy1 = { 1, 5 };
    public static int[] muslimgirl1 = { 1, 5 };
    /// <summary>
    /// Pictures filled by the pick coroutines, one for each group. selectplayerdetails places them
    /// in slots, so they must be set before it runs. waittootherplayerjoin ensures this by awaiting
    /// every pick before it calls selectplayerdetails.
    /// </summary>
    private Sprite tmpEnglishboy, tmpEnglishgirl;
    private Sprite tmpchineseboy, tmpchinesegirl;
    private Sprite tmphinduboy, tmphindugirl;
    private Sprite tmpmusliumboy, tmpmuslimgirl;


    /// <summary>
    /// waitanddecide uses ads for a static ad when a semifinal or the final is shown, and confirm
    /// uses it for a video ad.
    /// </summary>
    public AdManager ads;
    public RateUsHanddler RTS;

    // 8 users
    public Image user1;
    /// <summary>
    /// Round one pairs the slots as 1 vs 2, 3 vs 4, 5 vs 6 and 7 vs 8. On each user Image, child 0
    /// is tinted gold (1, 0.8, 0) for the winner and child 2 is switched on for the loser;
    /// usercross calls that child the cross.
    /// </summary>
    public Image user2;
    public Image user3;
    public Image user4;
    public Image user5;
    public Image user6;
    public Image user7;
    public Image user8;

    // the winners of each match
    public Image match1winner;
    /// <summary>
    /// match1winner holds the winner of 1 vs 2, match2winner the winner of 3 vs 4, and so on. In
    /// the semifinals match1winner faces match2winner and match3winner faces match4winner. On these
    /// Images, children 0 and 1 turn gold once the slot is filled, child 2 turns gold for the
    /// semifinal winner and child 4 is switched on for the loser.
    /// </summary>
    public Image match2winner;
    public Image match3winner;
    public Image match4winner;

    // the winners of semi finals 
    public Image semi1winner;
    /// <summary>
    /// The two semifinal winners meet in the final. They use the same child layout as the match
    /// winner Images: 0 and 1 gold when filled, 2 gold for the final's winner, 4 on for its loser.
    /// </summary>
    public Image semi2winner;

    // final 
    public Image finalwinner;

    // users names
    public Text Name1;
    /// <summary>
    /// Name1 to Name8 sit beside user1 to user8 by number. Every time a slot's picture is set or
    /// restored, its name is set or restored together with it.
    /// </summary>
    public Text Name2;
    public Text Name3;
    public Text Name4;
    public Text Name5;
    public Text Name6;
    public Text Name7;
    public Text Name8;

    // match names

    public Text match1name;
    /// <summary>
    /// match1name to match4name go with match1winner to match4winner, and semi1name and semi2name
    /// go with the semifinal Images. loadroom reads these texts as the opponent's name in later
    /// rounds.
    /// </summary>
    public Text match2name;
    public Text match3name;
    public Text match4name;

    // semi final match names

    public Text semi1name;
    public Text semi2name;

    // final winner name

    public Text finalwinnername;

    /// <summary>
    /// Bundled pictures for the slots that do not take a downloaded picture. A slot that could take
    /// a downloaded one also falls back to one of these in one draw out of five.
    /// </summary>
    public Sprite[] ProfileImgs;
    /// <summary>
    /// tournamentdefaultValuse puts defaulteimg and defaulteName into every slot so the bracket
    /// starts blank before selectplayerdetails fills it.
    /// </summary>
    public Sprite defaulteimg;
    public string defaulteName;

    /// <summary>
    /// Round markers. Indices 0 to 3 go with the four first-round matches, 4 and 5 with the
    /// semifinals and 6 with the final. Each is on while its match is still undecided. The array
    /// needs at least seven entries, because indices up to 6 are written directly.
    /// </summary>
    public GameObject[] deciding;
    /// <summary>
    /// Shown while the pictures download. Its first child's first child must carry a Text, which
    /// receives the waiting message.
    /// </summary>
    public GameObject connecting;
    /// <summary>
    /// The user's slot number in the current round. It is 1 to 8 in round one, 1 to 4 in the
    /// semifinals and 1 to 2 in the final once setplayerno has compressed it after a win. It is
    /// static, so it survives the loads of the match scene.
    /// </summary>
    private static int playerno;
    public int version = 1;

    /// <summary>
    /// Instance fields, so unlike the static flags they start false on each new instance.
    /// waitanddecide sets one once its first-round match has a winner, and later random passes skip
    /// that match so it is never decided twice.
    /// </summary>
    private bool match1decided, match2decided, match3decided, match4decided;

    /// <summary>
    /// The round and result flags are static so they survive the match scene load. They are cleared
    /// only in ClearRounds.
    /// </summary>
    public static bool tournamententerd = false;
    /// <summary>
    /// OnEnable starts a new bracket only when this is true and the object is not returning from a
    /// match. Endtournament and tournamentendedlostconnection clear it; Cancel sets it again.
    /// </summary>
    public static bool loadtournament;
    /// <summary>
    /// waitanddecide and loadroom test final before semifinal, so if both are set the final branch
    /// is taken.
    /// </summary>
    public static bool semifinal;
    public static bool final;

    /// <summary>
    /// Result of the user's last match. waitanddecide reads it to settle the user's own pairing,
    /// and setplayerno advances playerno only when it is true.
    /// </summary>
    public static bool playerwin = false;
    /// <summary>
    /// While this is true, waitanddecide settles the round but does not start playgame, so no
    /// further match is loaded.
    /// </summary>
    public static bool Computerwin = false;


    /// <summary>
    /// When true, OnEnable skips the new-bracket setup and Start runs waitanddecide to show the
    /// result of the match just played.
    /// </summary>
    public static bool camefromtournamentgameover = false;

    /// <summary>
    /// Each of these is raised by waitanddecide before it calls setuservalues2. They stay set until
    /// ClearRounds, so in later rounds setuservalues2 also restores every earlier stage from
    /// tournamentdata.
    /// </summary>
    public static bool cansetuservalues = false;
    public static bool cansetsemifinalvalues = false;
    public static bool cansetfinalvalues = false;


    /// <summary>
    /// First-round results. They are written when a match is decided, and usercross repaints the
    /// gold tint and crosses from them after a scene reload rebuilds the UI.
    /// </summary>
    public static bool user1win = false;
    public static bool user2win = false;
    public static bool user3win = false;
    public static bool user4win = false;
    public static bool user5win = false;
    public static bool user6win = false;
    public static bool user7win = false;
    public static bool user8win = false;

    /// <summary>
    /// Semifinal results. The semifinal branch of waitanddecide writes them, and setSemifinalcross
    /// repaints from them when the final is shown.
    /// </summary>
    public static bool match1win = false;
    public static bool match2win = false;
    public static bool match3win = false;
    public static bool match4win = false;


    public static bool semifinal1win = false;
    public static bool semifinal2win = false;


    /// <summary>
    /// endtournamentpopup is the exit confirmation. tournamentwon and tournamentLostpopup are shown
    /// by the final branch of waitanddecide according to playerwin.
    /// </summary>
    public GameObject endtournamentpopup;
    public GameObject tournamentwon;
    public GameObject tournamentLostpopup;
    /// <summary>
    /// confirm hides tournament and shows room when the user leaves.
    /// </summary>
    public GameObject room;
    public GameObject tournament;

    /// <summary>
    /// Shown when the user loses a first-round or semifinal match.
    /// </summary>
    public GameObject MatchProgressText;
    /// <summary>
    /// Hidden each time the panel is enabled and shown again two seconds later by ActiveExitbtn.
    /// </summary>
    public GameObject ExittournamentBtn;
    // Use this for initialization

    void Awake()
    {
        instance = this;
    }

    void Start () {

        // OnEnable runs before Start, so by this point OnEnable has already skipped the
        // new-bracket setup for a returning match. This line turns the stored outcome into the
        // next round.
        if (camefromtournamentgameover == true)
        {
            StartCoroutine(waitanddecide());
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnEnable()
    {
        // StartCoroutine runs ActiveExitbtn up to its first yield right away. The button is
        // therefore hidden on the next line and comes back once the two seconds pass.
        StartCoroutine(ActiveExitbtn());
        ExittournamentBtn.SetActive(false);
        // A new bracket is built only for a fresh entry. After a match, the bracket is restored by
        // waitanddecide from Start instead.
        if (camefromtournamentgameover == false && loadtournament == true)
        {
            // loadtournamentData runs its coroutine only up to the first download's yield.
            // tournamentdefaultValuse therefore runs next and blanks the bracket before
            // selectplayerdetails fills it in a later frame. Swapping these two lines would still
            // blank first, but only because the downloads take at least one frame.
            loadtournamentData();
            tournamentdefaultValuse();
        }

    }

    /// <summary>
    /// Puts every slot back to defaulteimg and defaulteName and tints the winner children opaque
    /// white, undoing the gold (1, 0.8, 0). It switches off the loser children and every round
    /// marker, so a new tournament shows no result from an earlier one.
    /// </summary>
    void tournamentdefaultValuse()
    {
        user1.sprite = defaulteimg;
        user2.sprite = defaulteimg;
        user3.sprite = defaulteimg;
        user4.sprite = defaulteimg;
        user5.sprite = defaulteimg;
        user6.sprite = defaulteimg;
        user7.sprite = defaulteimg;
        user8.sprite = defaulteimg;
        // For each user Image, child 0 goes back to white and child 2 is switched off.
        user1.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        user1.transform.GetChild(2).gameObject.SetActive(false);
        user2.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        user2.transform.GetChild(2).gameObject.SetActive(false);
        user3.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        user3.transform.GetChild(2).gameObject.SetActive(false);
        user4.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        user4.transform.GetChild(2).gameObject.SetActive(false);
        user5.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        user5.transform.GetChild(2).gameObject.SetActive(false);
        user6.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        user6.transform.GetChild(2).gameObject.SetActive(false);
        user7.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        user7.transform.GetChild(2).gameObject.SetActive(false);
        user8.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        user8.transform.GetChild(2).gameObject.SetActive(false);

        match1winner.sprite = defaulteimg;
        match2winner.sprite = defaulteimg;
        match3winner.sprite = defaulteimg;
        match4winner.sprite = defaulteimg;

        // For each match winner Image, children 0 to 2 go back to white and child 4 is switched
        // off. The semifinal Images below get the same treatment.
        match1winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        match1winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        match1winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        match1winner.transform.GetChild(4).gameObject.SetActive(false);

        match2winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        match2winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        match2winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        match2winner.transform.GetChild(4).gameObject.SetActive(false);

        match3winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        match3winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        match3winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        match3winner.transform.GetChild(4).gameObject.SetActive(false);

        match4winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        match4winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        match4winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        match4winner.transform.GetChild(4).gameObject.SetActive(false);

        semi1winner.sprite = defaulteimg;
        semi2winner.sprite = defaulteimg;

        semi1winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        semi1winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        semi1winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        semi1winner.transform.GetChild(4).gameObject.SetActive(false);

        semi2winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        semi2winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        semi2winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        semi2winner.transform.GetChild(4).gameObject.SetActive(false);

        finalwinner.sprite = defaulteimg;


        Name1.text = defaulteName;
        Name2.text = defaulteName;
        Name3.text = defaulteName;
        Name4.text = defaulteName;
        Name5.text = defaulteName;
        Name6.text = defaulteName;
        Name7.text = defaulteName;
        Name8.text = defaulteName;



        match1name.text = defaulteName;
        match2name.text = defaulteName;
        match3name.text = defaulteName;
        match4name.text = defaulteName;

        semi1name.text = defaulteName;
        semi2name.text = defaulteName;

        finalwinnername.text = defaulteName;

        // Every entry of deciding is switched off, whatever the array's length.
        for (int i = 0; i <= deciding.Length - 1; i++)
        {
            deciding[i].SetActive(false);
        }
    }
    
    /// <summary>
    /// Waits two seconds of scaled time, so a time scale of zero would keep the exit button hidden.
    /// </summary>
    IEnumerator ActiveExitbtn()
    {
        yield return new WaitForSeconds(2.0f);
        ExittournamentBtn.SetActive(true);
    }
    /// <summary>
    /// Waits two seconds, then calls OnFBButtonClick on FacebookManager.instance.
    /// </summary>
    IEnumerator logingin()
    {
        yield return new WaitForSeconds(2.0f);
        FacebookManager.instance.OnFBButtonClick();
    }
    //start the tournament
    public void loadtournamentData()
    {
            // Starting point of a new bracket. All the work happens in waittootherplayerjoin over
            // several frames, so this returns before any slot is filled.
            StartCoroutine(waittootherplayerjoin());
    }

    /// <summary>
    /// Shows the waiting panel and runs the eight pick coroutines one after another, each one
    /// waiting for its own download. Only after every tmp sprite is set does it fill the bracket
    /// and hide the panel. The total delay is the sum of the eight downloads.
    /// </summary>
    IEnumerator waittootherplayerjoin()
    {

        connecting.SetActive(true);
        connecting.transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().text = "Waiting for other players to join.";

        // Three of the pick coroutines advance a stored counter; the SportsGirls and MuslimBoys
        // picks draw a random number instead. The three SportsGirls draws are independent of each
        // other, so two of them can fetch the same picture.
        yield return StartCoroutine(pickChineseboy());
        yield return StartCoroutine(pickhinduboy());
        yield return StartCoroutine(pickenglishboy());
        yield return StartCoroutine(pickenglishgirl());
        yield return StartCoroutine(pickmuslimboy());
        yield return StartCoroutine(pickChinesegirl());
        yield return StartCoroutine(pickhindugirl());
        yield return StartCoroutine(pickmuslimgirl());

        // selectplayerdetails fills the slots, saves them to tournamentdata and starts the
        // five-second playgame wait that loads the first match.
        selectplayerdetails();
        connecting.SetActive(false);
        selectplayerdetails();

    }

    //decide user detials and select the users photo's and show the tournament decide
    public void selectplayerdetails()
    {
        // Records that a tournament has been entered. ClearRounds sets this back to false.
        tournamententerd = true;
        // The integer overload of Random.Range excludes its upper bound, so this yields 1 to 8,
        // one slot in the bracket.
        playerno = UnityEngine.Random.Range(1, 9);

        // Yields 0 to 3. Each value chooses a layout that assigns name groups and picture sources
        // to the eight slots.
        int nooftype = UnityEngine.Random.Range(0, 4);

        switch (nooftype)
        {
            // Every slot takes a name drawn from one of the GameData name arrays. Some slots may
            // use a downloaded group picture and others always take a bundled ProfileImgs picture.
            case 0:
                // all user names

                Name1.text = GameData.artificialPlayerNamesChineseBoys[Random.Range(0, GameData.artificialPlayerNamesChineseBoys.Length - 1)];
                // Advances the ChineseBoypicno counter by one more step. When the key is unset,
                // the fallback chineseboy1[0] is 1, so the stored value becomes 2.
                PlayerPrefs.SetInt(GameData.ChineseBoypicno, PlayerPrefs.GetInt(GameData.ChineseBoypicno, chineseboy1[0]) + 1);
                // Random.Range(0, 5) yields 0 to 4 and only 4 takes the else branch. The
                // downloaded picture is therefore used in four draws out of five. The same test
                // repeats for every slot below that can take a downloaded picture.
                if (Random.Range(0, 5) != 4)
                {
                    user1.sprite = tmpchineseboy;
                }
                else
                {
                    // setting random profile pictures
                    user1.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name2.text = GameData.artificialPlayerNamesHinduBoy[Random.Range(0, GameData.artificialPlayerNamesHinduBoy.Length - 1)];
                // This slot always takes a bundled picture in this layout.
                user2.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];

                Name3.text = GameData.artificialPlayerNamesEnglishBoy[Random.Range(0, GameData.artificialPlayerNamesEnglishBoy.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user3.sprite = tmpEnglishboy;
                }
                else
                {
                    // setting random profile pictures
                    user3.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }


                Name4.text = GameData.artificialPlayerNamesEnglishGirl[Random.Range(0, GameData.artificialPlayerNamesEnglishGirl.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    // add english girl pics
                    user4.sprite = tmpEnglishgirl;
                }
                else
                {
                    // setting random profile pictures
                    user4.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name5.text = GameData.artificialPlayerNamesHinduBoy[Random.Range(0, GameData.artificialPlayerNamesHinduBoy.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user5.sprite = tmphinduboy;
                }
                else
                {
                    // setting random profile pictures
                    user5.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name6.text = GameData.artificialPlayerNamesEnglishBoy[Random.Range(0, GameData.artificialPlayerNamesEnglishBoy.Length - 1)];

                user6.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];

                Name7.text = GameData.artificialPlayerNamesMuslimBoy[Random.Range(0, GameData.artificialPlayerNamesMuslimBoy.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user7.sprite = tmpmusliumboy;
                }
                else
                {
                    // setting random profile pictures
                    user7.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name8.text = GameData.artificialPlayerNamesChineseBoys[Random.Range(0, GameData.artificialPlayerNamesChineseBoys.Length - 1)];

                user8.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];


                break;

            // Same scheme as case 0, with a different spread of name groups and picture sources
            // over the slots.
            case 1:

                Name1.text = GameData.artificialPlayerNamesEnglishBoy[Random.Range(0, GameData.artificialPlayerNamesEnglishBoy.Length - 1)];
                user1.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];

                Name2.text = GameData.artificialPlayerNamesHinduBoy[Random.Range(0, GameData.artificialPlayerNamesHinduBoy.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user2.sprite = tmphinduboy;
                }
                else
                {
                    // setting random profile pictures
                    user2.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }



                Name3.text = GameData.artificialPlayerNamesMuslimBoy[Random.Range(0, GameData.artificialPlayerNamesMuslimBoy.Length - 1)];

                user3.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];

                Name4.text = GameData.artificialPlayerNamesChineseBoys[Random.Range(0, GameData.artificialPlayerNamesChineseBoys.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user4.sprite = tmpchineseboy;
                }
                else
                {
                    // setting random profile pictures
                    user4.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name5.text = GameData.artificialPlayerNamesEnglishBoy[Random.Range(0, GameData.artificialPlayerNamesEnglishBoy.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user5.sprite = tmpEnglishboy;
                }
                else
                {
                    // setting random profile pictures
                    user5.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name6.text = GameData.artificialPlayerNamesHinduBoy[Random.Range(0, GameData.artificialPlayerNamesHinduBoy.Length - 1)];

                user6.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];


                Name7.text = GameData.artificialPlayerNamesChineseBoys[Random.Range(0, GameData.artificialPlayerNamesChineseBoys.Length - 1)];

                user7.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];


                Name8.text = GameData.artificialPlayerNamesMuslimBoy[Random.Range(0, GameData.artificialPlayerNamesMuslimBoy.Length - 1)];
                if (Random.Range(0, 5) != 4)
                {
                    user8.sprite = tmpmusliumboy;
                }
                else
                {
                    // setting random profile pictures
                    user8.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }
                break;

            // In this layout, slots 6 and 7 use the girl name arrays and the downloaded girl
            // pictures.
            case 2:
                Name1.text = GameData.artificialPlayerNamesMuslimBoy[Random.Range(0, GameData.artificialPlayerNamesMuslimBoy.Length - 1)];
                if (Random.Range(0, 5) != 4)
                {
                    user1.sprite = tmpmusliumboy;
                }
                else
                {
                    // setting random profile pictures
                    user1.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }
                Name2.text = GameData.artificialPlayerNamesEnglishBoy[Random.Range(0, GameData.artificialPlayerNamesEnglishBoy.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user2.sprite = tmpEnglishboy;
                }
                else
                {
                    // setting random profile pictures
                    user2.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name3.text = GameData.artificialPlayerNamesHinduBoy[Random.Range(0, GameData.artificialPlayerNamesHinduBoy.Length - 1)];

                user3.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];


                Name4.text = GameData.artificialPlayerNamesChineseBoys[Random.Range(0, GameData.artificialPlayerNamesChineseBoys.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user4.sprite = tmpchineseboy;
                }
                else
                {
                    // setting random profile pictures
                    user4.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }
                



                Name5.text = GameData.artificialPlayerNamesEnglishBoy[Random.Range(0, GameData.artificialPlayerNamesEnglishBoy.Length - 1)];
                user5.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];

                Name6.text = GameData.artificialPlayerNamesHinduGirl[Random.Range(0, GameData.artificialPlayerNamesHinduGirl.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user6.sprite = tmphindugirl;
                }
                else
                {
                    // setting random profile pictures
                    user6.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name7.text = GameData.artificialPlayerNamesChineseGirls[Random.Range(0, GameData.artificialPlayerNamesChineseGirls.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user7.sprite = tmpchinesegirl;
                }
                else
                {
                    // setting random profile pictures
                    user7.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }


                Name8.text = GameData.artificialPlayerNamesHinduBoy[Random.Range(0, GameData.artificialPlayerNamesHinduBoy.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user8.sprite = tmphinduboy;
                }
                else
                {
                    // setting random profile pictures
                    user8.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }
                break;
            // In this layout, slots 2 and 6 use the English girl and Muslim girl name arrays and
            // pictures.
            case 3:
                Name1.text = GameData.artificialPlayerNamesHinduBoy[Random.Range(0, GameData.artificialPlayerNamesHinduBoy.Length - 1)];
                if (Random.Range(0, 5) != 4)
                {
                    user1.sprite = tmphinduboy;
                }
                else
                {
                    // setting random profile pictures
                    user1.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }



                Name2.text = GameData.artificialPlayerNamesEnglishGirl[Random.Range(0, GameData.artificialPlayerNamesEnglishGirl.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    // add english girl pics
                    user2.sprite = tmpEnglishgirl;
                }
                else
                {
                    // setting random profile pictures
                    user2.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name3.text = GameData.artificialPlayerNamesEnglishBoy[Random.Range(0, GameData.artificialPlayerNamesEnglishBoy.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user3.sprite = tmpEnglishboy;
                }
                else
                {
                    // setting random profile pictures
                    user3.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name4.text = GameData.artificialPlayerNamesChineseBoys[Random.Range(0, GameData.artificialPlayerNamesChineseBoys.Length - 1)];

                user4.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];

                Name5.text = GameData.artificialPlayerNamesMuslimBoy[Random.Range(0, GameData.artificialPlayerNamesMuslimBoy.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user5.sprite = tmpmusliumboy;
                }
                else
                {
                    // setting random profile pictures
                    user5.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name6.text = GameData.artificialPlayerNamesMuslimGirl[Random.Range(0, GameData.artificialPlayerNamesMuslimGirl.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user6.sprite = tmpmuslimgirl;
                }
                else
                {
                    // setting random profile pictures
                    user6.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name7.text = GameData.artificialPlayerNamesEnglishBoy[Random.Range(0, GameData.artificialPlayerNamesEnglishBoy.Length - 1)];

                user7.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];

                Name8.text = GameData.artificialPlayerNamesChineseBoys[Random.Range(0, GameData.artificialPlayerNamesChineseBoys.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user8.sprite = tmpchineseboy;
                }
                else
                {
                    // setting random profile pictures
                    user8.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }
                break;

            case 4:
                Name1.text = GameData.artificialPlayerNamesEnglishBoy[Random.Range(0, GameData.artificialPlayerNamesEnglishBoy.Length - 1)];
                if (Random.Range(0, 5) != 4)
                {
                    user1.sprite = tmpEnglishboy;
                }
                else
                {
                    // setting random profile pictures
                    user1.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }
                Name2.text = GameData.artificialPlayerNamesHinduBoy[Random.Range(0, GameData.artificialPlayerNamesHinduBoy.Length - 1)];

                user2.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];

                Name3.text = GameData.artificialPlayerNamesMuslimBoy[Random.Range(0, GameData.artificialPlayerNamesMuslimBoy.Length - 1)];

                user3.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];

                Name4.text = GameData.artificialPlayerNamesChineseBoys[Random.Range(0, GameData.artificialPlayerNamesChineseBoys.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user4.sprite = tmpchineseboy;
                }
                else
                {
                    // setting random profile pictures
                    user4.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name5.text = GameData.artificialPlayerNamesHinduBoy[Random.Range(0, GameData.artificialPlayerNamesHinduBoy.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user5.sprite = tmphinduboy;
                }
                else
                {
                    // setting random profile pictures
                    user5.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name6.text = GameData.artificialPlayerNamesMuslimBoy[Random.Range(0, GameData.artificialPlayerNamesMuslimBoy.Length - 1)];

                if (Random.Range(0, 5) != 4)
                {
                    user6.sprite = tmpmusliumboy;
                }
                else
                {
                    // setting random profile pictures
                    user6.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                }

                Name7.text = GameData.artificialPlayerNamesEnglishBoy[Random.Range(0, GameData.artificialPlayerNamesEnglishBoy.Length - 1)];

                user7.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];

                Name8.text = GameData.artificialPlayerNamesMuslimGirl[Random.Range(0, GameData.artificialPlayerNamesMuslimGirl.Length - 1)];

                user8.sprite = ProfileImgs[Random.Range(0, ProfileImgs.Length - 1)];
                break;
        }
        // The user's own picture and name from multiPlayerData replace whatever the layout put in
        // slot playerno. For example, with playerno 5 only slot 5 changes and the seven generated
        // entrants stay.
        switch (playerno)
        {
            case 1:
                user1.sprite = multiPlayerData.instance.UserImg;
                Name1.text = multiPlayerData.instance.userName;
                break;
            case 2:
                user2.sprite = multiPlayerData.instance.UserImg;
                Name2.text = multiPlayerData.instance.userName;
                break;
            case 3:
                user3.sprite = multiPlayerData.instance.UserImg;
                Name3.text = multiPlayerData.instance.userName;
                break;
            case 4:
                user4.sprite = multiPlayerData.instance.UserImg;
                Name4.text = multiPlayerData.instance.userName;
                break;
            case 5:
                user5.sprite = multiPlayerData.instance.UserImg;
                Name5.text = multiPlayerData.instance.userName;
                break;
            case 6:
                user6.sprite = multiPlayerData.instance.UserImg;
                Name6.text = multiPlayerData.instance.userName;
                break;
            case 7:
                user7.sprite = multiPlayerData.instance.UserImg;
                Name7.text = multiPlayerData.instance.userName;
                break;
            case 8:
                user8.sprite = multiPlayerData.instance.UserImg;
                Name8.text = multiPlayerData.instance.userName;
                break;
        }

        // Round one is starting, so the four first-round markers are on and the semifinal and
        // final markers are off.
        deciding[0].SetActive(true);
        deciding[1].SetActive(true);
        deciding[2].SetActive(true);
        deciding[3].SetActive(true);
        deciding[4].SetActive(false);
        deciding[5].SetActive(false);
        deciding[6].SetActive(false);

        // The bracket is copied to tournamentdata before the wait ends. The match scene load then
        // leaves the entrants stored, so waitanddecide can rebuild the bracket afterwards.
        setuservalues();
        // playgame waits five seconds and then calls loadroom, which sets the first-round opponent
        // and loads the match scene.
        StartCoroutine(playgame());
    }
    
    #region download user picture from server
    //-english boys-//
    IEnumerator pickenglishboy()
    {
        string genretion = "AmericanBoys";
        // Reads the counter, then stores it plus one. If the stored value now exceeds the group's
        // maximum, the counter and myno both go back to 1. For example, with a maximum of 5, a
        // counter of 4 uses picture 4 and stores 5; the next call reads 5, stores 6, which exceeds
        // 5, so both reset and picture 1 is used.
        int myno = PlayerPrefs.GetInt(GameData.EnglishBoypicno, 1);
        PlayerPrefs.SetInt(GameData.EnglishBoypicno, PlayerPrefs.GetInt(GameData.EnglishBoypicno, 1) + 1);
        if (PlayerPrefs.GetInt(GameData.EnglishBoypicno, 1) > GameData.Englishboymaxlenght)
        {
            PlayerPrefs.SetInt(GameData.EnglishBoypicno, 1);
            myno = 1;

        }
        // The download address is read from a PlayerPrefs string whose key is the group name plus
        // the number, such as "AmericanBoys" and 3 giving "AmericanBoys3".
        WWW www = new WWW(PlayerPrefs.GetString(genretion + myno.ToString()));
        // Yielding the WWW suspends the coroutine until the download finishes, so the texture is
        // ready on the next line.
        yield return www;
        // The sprite covers the whole texture, with its pivot at the centre and 100 pixels per
        // unit.
        tmpEnglishboy = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0.5f, 0.5f), 100);

    }
    //-english girl--//
    IEnumerator pickenglishgirl()
    {

        string genretion = "AmericanGirls";
        // Same counter scheme as pickenglishboy, with the EnglishGirlpicno key and
        // EnglishGirlmaxlenght as the limit.
        int myno = PlayerPrefs.GetInt(GameData.EnglishGirlpicno, 1);
        PlayerPrefs.SetInt(GameData.EnglishGirlpicno, PlayerPrefs.GetInt(GameData.EnglishGirlpicno, 1) + 1);
        if (PlayerPrefs.GetInt(GameData.EnglishGirlpicno, 1) > GameData.EnglishGirlmaxlenght)
        {
            PlayerPrefs.SetInt(GameData.EnglishGirlpicno, 1);
            myno = 1;

        }
        // Logs the key parts, the advanced counter and the stored address used for this pick.
        Debug.LogError("genretion+myno = " + genretion + myno);
        Debug.LogError("AmericanGirls = " + PlayerPrefs.GetInt(GameData.EnglishGirlpicno, 1));
        Debug.LogError("pickenglishgirl = " + PlayerPrefs.GetString(genretion + myno.ToString()));
        WWW www = new WWW(PlayerPrefs.GetString(genretion + myno.ToString()));
        yield return www;
        tmpEnglishgirl = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0.5f, 0.5f), 100);

    }

    //-chinese boy--//
    IEnumerator pickChineseboy()
    {

        string genretion = "ChineseBoys";
        // Same counter scheme, with the ChineseBoypicno key. Layout 0 of selectplayerdetails
        // advances this key once more later.
        int myno = PlayerPrefs.GetInt(GameData.ChineseBoypicno, 1);
        PlayerPrefs.SetInt(GameData.ChineseBoypicno, PlayerPrefs.GetInt(GameData.ChineseBoypicno, 1) + 1);
        if (PlayerPrefs.GetInt(GameData.ChineseBoypicno, 1) > GameData.Chineseboymaxlenght)
        {
            PlayerPrefs.SetInt(GameData.ChineseBoypicno, 1);
            myno = 1;

        }
        Debug.LogError("genretion+myno = " + genretion + myno);
        Debug.LogError("ChineseBoys = " + PlayerPrefs.GetInt(GameData.ChineseBoypicno, 1));
        Debug.LogError("pickChineseboy = " + PlayerPrefs.GetString(genretion + myno.ToString()));
        WWW www = new WWW(PlayerPrefs.GetString(genretion + myno.ToString()));
        yield return www;
        tmpchineseboy = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0.5f, 0.5f), 100);
    }

    //-chinese girl--//
    IEnumerator pickChinesegirl()
    {

        // No stored counter here. The integer Random.Range excludes its upper bound, so with a
        // maximum of 10 the number is 1 to 9.
        string genretion = "SportsGirls";
        int myno = Random.Range(1, GameData.Sportsgirlsmaxlenght);
        WWW www = new WWW(PlayerPrefs.GetString(genretion + myno.ToString()));
        yield return www;
        tmpchinesegirl = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0.5f, 0.5f), 100);

    }
    //-hindu boy--//
    IEnumerator pickhinduboy()
    {


        string genretion = "IndianBoys";
        // Same counter scheme, with the hinduBoypicno key and Hinduboymaxlenght as the limit.
        int myno = PlayerPrefs.GetInt(GameData.hinduBoypicno, 1);
        PlayerPrefs.SetInt(GameData.hinduBoypicno, PlayerPrefs.GetInt(GameData.hinduBoypicno, 1) + 1);
        if (PlayerPrefs.GetInt(GameData.hinduBoypicno, 1) > GameData.Hinduboymaxlenght)
        {
            PlayerPrefs.SetInt(GameData.hinduBoypicno, 1);
            myno = 1;

        }
        Debug.LogError("genretion+myno = " + genretion + myno);
        Debug.LogError("IndianBoys = " + PlayerPrefs.GetInt(GameData.hinduBoypicno, 1));
        Debug.LogError("pickhinduboy = " + PlayerPrefs.GetString(genretion + myno.ToString()));
        WWW www = new WWW(PlayerPrefs.GetString(genretion + myno.ToString()));
        yield return www;
        tmphinduboy = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0.5f, 0.5f), 100);

    }
    //-hindu girl--//
    IEnumerator pickhindugirl()
    {

        // Draws from the same SportsGirls keys as pickChinesegirl and pickmuslimgirl,
        // independently of them.
        string genretion = "SportsGirls";
        int myno = Random.Range(1, GameData.Sportsgirlsmaxlenght);
        WWW www = new WWW(PlayerPrefs.GetString(genretion + myno.ToString()));
        yield return www;
        tmphindugirl = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0.5f, 0.5f), 100);
    }
    //-muslim boy--//
    IEnumerator pickmuslimboy()
    {
        string genretion = "MuslimBoys";
        // Random number from 1 up to one less than Muslimboymaxlenght; no counter is stored.
        int myno = Random.Range(1, GameData.Muslimboymaxlenght);
        WWW www = new WWW(PlayerPrefs.GetString(genretion + myno.ToString()));
        yield return www;
        tmpmusliumboy = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0.5f, 0.5f), 100);

    }
    //-muslim girl--//
    IEnumerator pickmuslimgirl()
    {
        string genretion = "SportsGirls";
        // Like pickChinesegirl, the picture number is drawn fresh on each call.
        int myno = Random.Range(1, GameData.Sportsgirlsmaxlenght);
        WWW www = new WWW(PlayerPrefs.GetString(genretion + myno.ToString()));
        yield return www;
        tmpmuslimgirl = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0.5f, 0.5f), 100);
    }
    #endregion
    // set all values from users to tournamentdata class to prevent data loss
    private void setuservalues()
    {
        // Copies each slot's current picture and name into the static tournamentdata members.
        // setuservalues2 reads them back after the match scene has been played.
        tournamentdata.user1 = user1.sprite;
        tournamentdata.user1name = Name1.text;
        tournamentdata.user2 = user2.sprite;
        tournamentdata.user2name = Name2.text;
        tournamentdata.user3 = user3.sprite;
        tournamentdata.user3name = Name3.text;
        tournamentdata.user4 = user4.sprite;
        tournamentdata.user4name = Name4.text;
        tournamentdata.user5 = user5.sprite;
        tournamentdata.user5name = Name5.text;
        tournamentdata.user6 = user6.sprite;
        tournamentdata.user6name = Name6.text;
        tournamentdata.user7 = user7.sprite;
        tournamentdata.user7name = Name7.text;
        tournamentdata.user8 = user8.sprite;
        tournamentdata.user8name = Name8.text;
    }
    
    /// <summary>
    /// Shows the outcome of the match just played and prepares the next one. The final branch
    /// settles the final and shows the won or lost popup. The semifinal branch settles both
    /// semifinals and, unless Computerwin is set, loads the final. The last branch settles round
    /// one and, unless Computerwin is set, loads a semifinal.
    /// </summary>
    IEnumerator waitanddecide()
    {
        // The markers are switched first so the screen shows which round is being settled. The
        // branches further down switch off each marker as its match gets a winner.
        if (final == true)
        {
            deciding[0].SetActive(false);
            deciding[1].SetActive(false);
            deciding[2].SetActive(false);
            deciding[3].SetActive(false);
            deciding[4].SetActive(false);
            deciding[5].SetActive(false);
            deciding[6].SetActive(true);
            // A static ad is shown when the final or the semifinals are settled, but not for round
            // one.
            ads.showStaticAds();
        }
        else if (semifinal == true)
        {
            deciding[0].SetActive(false);
            deciding[1].SetActive(false);
            deciding[2].SetActive(false);
            deciding[3].SetActive(false);
            deciding[4].SetActive(true);
            deciding[5].SetActive(true);
            deciding[6].SetActive(false);
            ads.showStaticAds();
        }
        else
        {
            deciding[0].SetActive(true);
            deciding[1].SetActive(true);
            deciding[2].SetActive(true);
            deciding[3].SetActive(true);
            deciding[4].SetActive(false);
            deciding[5].SetActive(false);
            deciding[6].SetActive(false);
        }
        if (final == true)
        {
            // All four first-round winner slots are filled by now, so their children 0 and 1 are
            // painted gold before the stored results are restored.
            match1winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
            match1winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);

            match2winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
            match2winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);

            match3winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
            match3winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);

            match4winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
            match4winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);

            semi1winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
            semi1winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);

            semi2winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
            semi2winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);

            // This must be raised before setuservalues2 so the semifinal winners are restored. The
            // two earlier flags are still set from their rounds, so the first-round and match
            // winner slots are restored as well.
            cansetfinalvalues = true;

            // Restores every stage from tournamentdata, then repaints the semifinal and
            // first-round crosses from the static win flags. The scene reload gave a fresh UI with
            // none of them.
            setuservalues2();
            setSemifinalcross();
            usercross();

            // After setplayerno, the user is in the final as slot 1 (the semi1 side) or slot 2
            // (the semi2 side).
            if (playerno == 1 || playerno == 2)
            {
                if (playerwin == true)
                {
                    // If the user won, their own side is the champion; playerno 1 means
                    // semi1winner.
                    if (playerno == 1)
                    {
                        finalwinner.sprite = tournamentdata.semi1user;
                        semi1winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        finalwinnername.text = tournamentdata.semi1username;
                        semi2winner.transform.GetChild(4).gameObject.SetActive(true);
                    }
                    else
                    {
                        finalwinner.sprite = tournamentdata.semi2user;
                        semi2winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        finalwinnername.text = tournamentdata.semi2username;
                        semi1winner.transform.GetChild(4).gameObject.SetActive(true);
                    }

                    // The won popup leads to tournamentwant, which pays out and then leaves
                    // through confirm.
                    tournamentwon.SetActive(true);
                }
                else
                {
                    if (playerno == 1)
                    {
                        finalwinner.sprite = tournamentdata.semi2user;
                        semi2winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        finalwinnername.text = tournamentdata.semi2username;
                        semi1winner.transform.GetChild(4).gameObject.SetActive(true);
                    }
                    else
                    {
                        finalwinner.sprite = tournamentdata.semi1user;
                        semi1winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        finalwinnername.text = tournamentdata.semi1username;
                        semi2winner.transform.GetChild(4).gameObject.SetActive(true);
                    }
                    // The lost popup leads to tournamentLost, which leaves through confirm without
                    // paying out.
                    tournamentLostpopup.SetActive(true);
                }
            }
            else
            {
                // computer decide the final

                int winner = Random.Range(0, 3);

                // winner is 0, 1 or 2. The semi1 side wins only on 1, one draw in three, and the
                // semi2 side wins on 0 or 2.
                if (winner == 1)
                {
                    finalwinner.sprite = tournamentdata.semi1user;
                    semi1winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    finalwinnername.text = tournamentdata.semi1username;
                    semi2winner.transform.GetChild(4).gameObject.SetActive(true);
                }
                else
                {
                    finalwinner.sprite = tournamentdata.semi2user;
                    semi2winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    finalwinnername.text = tournamentdata.semi2username;
                    semi1winner.transform.GetChild(4).gameObject.SetActive(true);
                }
            }
            // The final slot is filled now, so its children 0 and 1 turn gold.
            finalwinner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
            finalwinner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);

            // No next match is started after the final; the coroutine ends after this pause and
            // the popups handle what follows.
            deciding[6].SetActive(false);
            yield return new WaitForSeconds(3.5f);
        }
        else if (semifinal == true)
        {

            match1winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
            match1winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);

            match2winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
            match2winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);

            match3winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
            match3winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);

            match4winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
            match4winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);

            // This must be raised before setuservalues2 so the match winner slots come back.
            // cansetuservalues is still set from round one, so the eight entrants are restored
            // too.
            cansetsemifinalvalues = true;

            setuservalues2();
            usercross();
            // Two passes. The pass for "match1" settles semifinal 1 (match1winner vs
            // match2winner), and the pass for "match2" settles semifinal 2 (match3winner vs
            // match4winner) and then saves both semifinal results.
            for (int i = 1; i <= 2; i++)
            {
                string match = ("match" + i);

                if (match == "match1")
                {

                    // After setplayerno, semifinal slots 1 and 2 are the match1 and match2
                    // winners, so either value puts the user in semifinal 1.
                    if (playerno == 1 || playerno == 2)
                    {
                        if (playerwin == true)
                        {
                            if (playerno == 1)
                            {
                                semi1winner.sprite = tournamentdata.match1user;
                                match1winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                                semi1name.text = tournamentdata.match1name;
                                match2winner.transform.GetChild(4).gameObject.SetActive(true);
                                // match1win is stored so setSemifinalcross can repaint this result
                                // when the final is shown.
                                match1win = true;
                            }
                            else
                            {
                                semi1winner.sprite = tournamentdata.match2user;
                                match2winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                                semi1name.text = tournamentdata.match2name;
                                match1winner.transform.GetChild(4).gameObject.SetActive(true);
                                match2win = true;
                            }
                        }
                        else
                        {
                            if (playerno == 1)
                            {
                                semi1winner.sprite = tournamentdata.match2user;
                                match2winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                                semi1name.text = tournamentdata.match2name;
                                match1winner.transform.GetChild(4).gameObject.SetActive(true);
                                match2win = true;
                            }
                            else
                            {
                                semi1winner.sprite = tournamentdata.match1user;
                                match1winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                                semi1name.text = tournamentdata.match1name;
                                match2winner.transform.GetChild(4).gameObject.SetActive(true);
                                match1win = true;
                            }
                            // Shown only when the user loses this semifinal.
                            MatchProgressText.SetActive(true);

                        }
                    }
                    else
                    {
                        // computer decide this match
                        int winner = Random.Range(0, 3);
                        // winner is 0 to 2, so the match1 side goes through on 1 only, one draw in
                        // three.
                        if (winner == 1)
                        {
                            semi1winner.sprite = tournamentdata.match1user;
                            match1winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                            semi1name.text = tournamentdata.match1name;
                            match2winner.transform.GetChild(4).gameObject.SetActive(true);
                            match1win = true;

                        }
                        else
                        {

                            semi1winner.sprite = tournamentdata.match2user;
                            match2winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                            semi1name.text = tournamentdata.match2name;
                            match1winner.transform.GetChild(4).gameObject.SetActive(true);
                            match2win = true;
                        }

                    }
                    // Semifinal 1 now has its winner, so the slot's children 0 and 1 turn gold.
                    semi1winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    semi1winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                }

                if (match == "match2")
                {

                    // Semifinal slots 3 and 4 are the match3 and match4 winners, so these values
                    // put the user in semifinal 2.
                    if (playerno == 3 || playerno == 4)
                    {
                        if (playerwin == true)
                        {
                            if (playerno == 3)
                            {
                                semi2winner.sprite = tournamentdata.match3user;
                                match3winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                                semi2name.text = tournamentdata.match3name;
                                match4winner.transform.GetChild(4).gameObject.SetActive(true);
                                match3win = true;
                            }
                            else
                            {
                                semi2winner.sprite = tournamentdata.match4user;
                                match4winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                                semi2name.text = tournamentdata.match4name;
                                match3winner.transform.GetChild(4).gameObject.SetActive(true);
                                match4win = true;
                            }
                        }
                        else
                        {
                            if (playerno == 3)
                            {
                                semi2winner.sprite = tournamentdata.match4user;
                                match4winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                                semi2name.text = tournamentdata.match4name;
                                match3winner.transform.GetChild(4).gameObject.SetActive(true);
                                match4win = true;
                            }
                            else
                            {
                                semi2winner.sprite = tournamentdata.match3user;
                                match3winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                                semi2name.text = tournamentdata.match3name;
                                match4winner.transform.GetChild(4).gameObject.SetActive(true);
                                match3win = true;
                            }
                            // Shown only when the user loses this semifinal.
                            MatchProgressText.SetActive(true);

                        }
                    }
                    else
                    {
                        // computer decide this match
                        int winner = Random.Range(0, 3);
                        // Same one-in-three draw as semifinal 1, here in favour of the match3
                        // side.
                        if (winner == 1)
                        {
                            semi2winner.sprite = tournamentdata.match3user;
                            match3winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                            semi2name.text = tournamentdata.match3name;
                            match4winner.transform.GetChild(4).gameObject.SetActive(true);
                            match3win = true;
                        }
                        else
                        {

                            semi2winner.sprite = tournamentdata.match4user;
                            match4winner.transform.GetChild(2).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                            semi2name.text = tournamentdata.match4name;
                            match3winner.transform.GetChild(4).gameObject.SetActive(true);
                            match4win = true;
                        }

                    }

                    semi2winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    semi2winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);


                    // Both semifinals are settled by now, since this runs in the second pass. The
                    // finalists are saved for the final branch and for setuservalues2 after the
                    // next scene load.
                    tournamentdata.semi1user = semi1winner.sprite;
                    tournamentdata.semi2user = semi2winner.sprite;
                    tournamentdata.semi1username = semi1name.text;
                    tournamentdata.semi2username = semi2name.text;


                    // Markers switch from the semifinals to the final.
                    deciding[4].SetActive(false);
                    deciding[5].SetActive(false);
                    deciding[6].SetActive(true);
                }
            }

            // Runs while semifinal is still true and final is false, so it applies the semifinal
            // mapping. A win from slot 1 or 2 becomes 1 and a win from slot 3 or 4 becomes 2. It
            // must run before final is raised on the next lines, because setplayerno does nothing
            // once final is set.
            setplayerno();
            yield return new WaitForSeconds(0.5f);
            final = true;
            // The next match loads only if Computerwin is false. playgame waits five seconds,
            // which is longer than the 3.5-second pause below, so this coroutine finishes first.
            if (!Computerwin)
            {
                StartCoroutine(playgame());
            }
            yield return new WaitForSeconds(3.5f);

        }
        else
        {
            // this is the first match so we decide match 1,2,3,4 here

            int numbeeer = Random.Range(0, 5);//to lessen the number of random values
            // Raised before setuservalues2 so the eight entrants are restored from tournamentdata
            // into the fresh UI.
            cansetuservalues = true;

            setuservalues2();
            // The user's own pair is settled from playerwin. For example, with playerno 2 and
            // playerwin true, match1winner takes user2, user2 turns gold, user1's cross appears
            // and user2win is set. If the user lost, the partner goes through and
            // MatchProgressText is shown.
            if (playerno == 1 || playerno == 2)
            {
                // user 1 vs user 2 match starts

                if (playerwin == true)
                {
                    if (playerno == 1)
                    {
                        match1winner.sprite = tournamentdata.user1;
                        user1.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match1name.text = tournamentdata.user1name;
                        user2.transform.GetChild(2).gameObject.SetActive(true);
                        user1win = true;
                    }
                    else
                    {
                        match1winner.sprite = tournamentdata.user2;
                        user2.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match1name.text = tournamentdata.user2name;
                        user1.transform.GetChild(2).gameObject.SetActive(true);
                        user2win = true;
                    }
                }
                else
                {
                    if (playerno == 1)
                    {
                        match1winner.sprite = tournamentdata.user2;
                        user2.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match1name.text = tournamentdata.user2name;
                        user1.transform.GetChild(2).gameObject.SetActive(true);                    
                        user2win = true;
                    }
                    else
                    {
                        match1winner.sprite = tournamentdata.user1;
                        user1.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match1name.text = tournamentdata.user1name;
                        user2.transform.GetChild(2).gameObject.SetActive(true);
                        user1win = true;
                    }

                    MatchProgressText.SetActive(true);

                }
                match1winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                match1winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                // The match's marker goes off and match1decided keeps the random passes below from
                // deciding it again.
                deciding[0].SetActive(false);
                match1decided = true;
            }
            // Pairs 3 vs 4, 5 vs 6 and 7 vs 8 follow the same pattern, with their own marker and
            // decided flag.
            if (playerno == 3 || playerno == 4)
            {
                // user 3 vs user 4 match starts

                if (playerwin == true)
                {
                    if (playerno == 3)
                    {
                        match2winner.sprite = tournamentdata.user3;
                        user3.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match2name.text = tournamentdata.user3name;
                        user4.transform.GetChild(2).gameObject.SetActive(true);
                        user3win = true;
                    }
                    else
                    {
                        match2winner.sprite = tournamentdata.user4;
                        user4.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match2name.text = tournamentdata.user4name;
                        user3.transform.GetChild(2).gameObject.SetActive(true);
                        user4win = true;
                    }
                }
                else
                {
                    if (playerno == 3)
                    {
                        match2winner.sprite = tournamentdata.user4;
                        user4.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match2name.text = tournamentdata.user4name;
                        user3.transform.GetChild(2).gameObject.SetActive(true);
                        user4win = true;
                    }
                    else
                    {
                        match2winner.sprite = tournamentdata.user3;
                        user3.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match2name.text = tournamentdata.user3name;
                        user4.transform.GetChild(2).gameObject.SetActive(true);
                        user3win = true;
                    }

                    MatchProgressText.SetActive(true);

                }
                match2winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                match2winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                deciding[1].SetActive(false);
                match2decided = true;
            }
            if (playerno == 5 || playerno == 6)
            {
                // user 5 vs user 6 match starts

                if (playerwin == true)
                {
                    if (playerno == 5)
                    {
                        match3winner.sprite = tournamentdata.user5;
                        user5.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match3name.text = tournamentdata.user5name;
                        user6.transform.GetChild(2).gameObject.SetActive(true);
                        user5win = true;
                    }
                    else
                    {
                        match3winner.sprite = tournamentdata.user6;
                        user6.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match3name.text = tournamentdata.user6name;
                        user5.transform.GetChild(2).gameObject.SetActive(true);
                        user6win = true;
                    }
                }
                else
                {
                    if (playerno == 5)
                    {
                        match3winner.sprite = tournamentdata.user6;
                        user6.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match3name.text = tournamentdata.user6name;
                        user5.transform.GetChild(2).gameObject.SetActive(true);
                        user6win = true;
                    }
                    else
                    {
                        match3winner.sprite = tournamentdata.user5;
                        user5.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match3name.text = tournamentdata.user5name;
                        user6.transform.GetChild(2).gameObject.SetActive(true);
                        user5win = true;
                    }

                    MatchProgressText.SetActive(true);

                }
                match3winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                match3winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                deciding[2].SetActive(false);
                match3decided = true;
            }
            if (playerno == 7 || playerno == 8)
            {
                // user 7 vs user 8 match starts

                if (playerwin == true)
                {
                    if (playerno == 7)
                    {
                        match4winner.sprite = tournamentdata.user7;
                        user7.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match4name.text = tournamentdata.user7name;
                        user8.transform.GetChild(2).gameObject.SetActive(true);
                        user7win = true;
                    }
                    else
                    {
                        match4winner.sprite = tournamentdata.user8;
                        user8.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match4name.text = tournamentdata.user8name;
                        user7.transform.GetChild(2).gameObject.SetActive(true);
                        user8win = true;
                    }
                }
                else
                {
                    if (playerno == 7)
                    {
                        match4winner.sprite = tournamentdata.user8;
                        user8.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match4name.text = tournamentdata.user8name;
                        user7.transform.GetChild(2).gameObject.SetActive(true);
                        user8win = true;
                    }
                    else
                    {
                        match4winner.sprite = tournamentdata.user7;
                        user7.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match4name.text = tournamentdata.user7name;
                        user8.transform.GetChild(2).gameObject.SetActive(true);
                        user7win = true;
                    }
                    MatchProgressText.SetActive(true);

                }
                match4winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                match4winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                deciding[3].SetActive(false);
                match4decided = true;
            }

            // numbeeer is 0 to 4. The values 1, 3 and 4 settle match 1, 3 or 4 at random before
            // the pause, so one more result appears early; other values leave every computer match
            // to the loop after the pause. The decided flag skips the match if it is the user's
            // own.
            if (numbeeer == 1)
            {
                // computer decide winner of user1 vs user2 and show it with this 
                if (!match1decided)
                {
                    // winner is 0 to 2, so the first slot of the pair goes through on 1 only, one
                    // draw in three.
                    int winner = Random.Range(0, 3);
                    if (winner == 1)
                    {
                        match1winner.sprite = tournamentdata.user1;
                        user1.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match1name.text = tournamentdata.user1name;
                        user2.transform.GetChild(2).gameObject.SetActive(true);
                        user1win = true;
                    }
                    else
                    {
                        match1winner.sprite = tournamentdata.user2;
                        user2.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match1name.text = tournamentdata.user2name;
                        user1.transform.GetChild(2).gameObject.SetActive(true);
                        user2win = true;
                    }
                    match1winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    match1winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    deciding[0].SetActive(false);
                    match1decided = true;
                }

            }
            if (numbeeer == 3)
            {
                // computer decide winner of user5 vs user6 and show it with this 

                if (!match3decided)
                {
                    int winner = Random.Range(0, 3);

                    if (winner == 1)
                    {
                        match3winner.sprite = tournamentdata.user5;
                        user5.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match3name.text = tournamentdata.user5name;
                        user6.transform.GetChild(2).gameObject.SetActive(true);
                        user5win = true;
                    }
                    else
                    {
                        match3winner.sprite = tournamentdata.user6;
                        user6.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match3name.text = tournamentdata.user6name;
                        user5.transform.GetChild(2).gameObject.SetActive(true);
                        user6win = true;
                    }
                    match3winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    match3winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    deciding[2].SetActive(false);
                    match3decided = true;
                }
            }
            if (numbeeer == 4)
            {
                // computer decide winner of user7 vs user8 and show it with this 
                if (!match4decided)
                {
                    int winner = Random.Range(0, 3);
                    if (winner == 1)
                    {
                        match4winner.sprite = tournamentdata.user7;
                        user7.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match4name.text = tournamentdata.user7name;
                        user8.transform.GetChild(2).gameObject.SetActive(true);
                        user7win = true;
                    }
                    else
                    {
                        match4winner.sprite = tournamentdata.user8;
                        user8.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match4name.text = tournamentdata.user8name;
                        user7.transform.GetChild(2).gameObject.SetActive(true);
                        user8win = true;
                    }
                    match4winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    match4winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    deciding[3].SetActive(false);
                    match4decided = true;
                }
            }

            // Pause so the results settled so far are on screen before the rest are drawn.
            yield return new WaitForSeconds(3.5f);


            // Four passes, one per first-round match. Each match not yet decided gets a
            // one-in-three draw for the first slot of its pair. Every pass then copies all four
            // match winners to tournamentdata and switches the markers to the semifinals, so the
            // values written on the fourth pass are the ones that remain.
            for (int i = 1; i <= 4; i++)
            {
                string match = ("match" + i);

                if (match == "match1")
                {
                    if (!match1decided)
                    {
                        int winner = Random.Range(0, 3);
                        if (winner == 1)
                        {
                            match1winner.sprite = tournamentdata.user1;
                            user1.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                            match1name.text = tournamentdata.user1name;
                            user2.transform.GetChild(2).gameObject.SetActive(true);
                            user1win = true;
                        }
                        else
                        {
                            match1winner.sprite = tournamentdata.user2;
                            user2.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                            match1name.text = tournamentdata.user2name;
                            user1.transform.GetChild(2).gameObject.SetActive(true);
                            user2win = true;
                        }
                        match1winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match1winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    }

                }
                if (match == "match2")
                {
                    // computer decide winner of user3 vs user4 and show it with this 
                    if (!match2decided)
                    {
                        int winner = Random.Range(0, 3);
                        if (winner == 1)
                        {
                            match2winner.sprite = tournamentdata.user3;
                            user3.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                            match2name.text = tournamentdata.user3name;
                            user4.transform.GetChild(2).gameObject.SetActive(true);
                            user3win = true;
                        }
                        else
                        {
                            match2winner.sprite = tournamentdata.user4;
                            user4.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                            match2name.text = tournamentdata.user4name;
                            user3.transform.GetChild(2).gameObject.SetActive(true);
                            user4win = true;
                        }
                        match2winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match2winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    }

                }
                if (match == "match3")
                {
                    if (!match3decided)
                    {
                        // computer decide winner of user5 vs user6 and show it with this 
                        int winner = Random.Range(0, 3);
                        if (winner == 1)
                        {
                            match3winner.sprite = tournamentdata.user5;
                            user5.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                            match3name.text = tournamentdata.user5name;
                            user6.transform.GetChild(2).gameObject.SetActive(true);
                            user5win = true;
                        }
                        else
                        {
                            match3winner.sprite = tournamentdata.user6;
                            user6.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                            match3name.text = tournamentdata.user6name;
                            user5.transform.GetChild(2).gameObject.SetActive(true);
                            user6win = true;
                        }
                        match3winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match3winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    }

                }
                if (match == "match4")
                {
                    if (!match4decided)
                    {
                        // computer decide winner of user7 vs user8 and show it with this 

                        int winner = Random.Range(0, 3);
                        if (winner == 1)
                        {
                            match4winner.sprite = tournamentdata.user7;
                            user7.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                            match4name.text = tournamentdata.user7name;
                            user8.transform.GetChild(2).gameObject.SetActive(true);
                            user7win = true;
                        }
                        else
                        {
                            match4winner.sprite = tournamentdata.user8;
                            user8.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                            match4name.text = tournamentdata.user8name;
                            user7.transform.GetChild(2).gameObject.SetActive(true);
                            user8win = true;
                        }
                        match4winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                        match4winner.transform.GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
                    }
                }


                tournamentdata.match1user = match1winner.sprite;
                tournamentdata.match2user = match2winner.sprite;
                tournamentdata.match3user = match3winner.sprite;
                tournamentdata.match4user = match4winner.sprite;

                tournamentdata.match1name = match1name.text;
                tournamentdata.match2name = match2name.text;
                tournamentdata.match3name = match3name.text;
                tournamentdata.match4name = match4name.text;

                deciding[0].SetActive(false);
                deciding[1].SetActive(false);
                deciding[2].SetActive(false);
                deciding[3].SetActive(false);
                deciding[4].SetActive(true);
                deciding[5].SetActive(true);
            }
            // Runs while semifinal is still false, so it applies the round-one mapping: slots 1 or
            // 2 become 1, 3 or 4 become 2, 5 or 6 become 3, 7 or 8 become 4. The mapping is
            // applied only if playerwin is true. It must run before semifinal is raised below.
            setplayerno();
            yield return new WaitForSeconds(0.5f);
            // From now on loadroom picks a semifinal opponent, and the next waitanddecide takes
            // the semifinal branch.
            semifinal = true;
            if (!Computerwin)
            {
                // As in the semifinal branch, the next match loads only while Computerwin is
                // false, five seconds after this point.
                StartCoroutine(playgame());
            }
            yield return new WaitForSeconds(3.0f);
        }

    }
    //if user win show the cross on the left user
    private void usercross()
    {
        // Repaints round one from the static flags. For each winner, the partner's child 2 goes on
        // and the winner's child 0 turns gold. For example, if user3win is set, user4's cross and
        // user3's gold return after a reload.
        if (user1win)
        {
            user2.transform.GetChild(2).gameObject.SetActive(true);
            user1.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
        }
        if (user2win)
        {
            user1.transform.GetChild(2).gameObject.SetActive(true);
            user2.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
        }
        if (user3win)
        {
            user4.transform.GetChild(2).gameObject.SetActive(true);
            user3.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
        }
        if (user4win)
        {
            user3.transform.GetChild(2).gameObject.SetActive(true);
            user4.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
        }
        if (user5win)
        {
            user6.transform.GetChild(2).gameObject.SetActive(true);
            user5.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
        }
        if (user6win)
        {
            user5.transform.GetChild(2).gameObject.SetActive(true);
            user6.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
        }
        if (user7win)
        {
            user8.transform.GetChild(2).gameObject.SetActive(true);
            user7.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
        }
        if (user8win)
        {
            user7.transform.GetChild(2).gameObject.SetActive(true);
            user8.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
        }
    }
    //show the cross when user win in semifinal
    private void setSemifinalcross()
    {
        // Same repaint for the semifinals, using child 4 of the loser's Image and child 0 of the
        // winner's Image.
        if (match1win)
        {
            match2winner.transform.GetChild(4).gameObject.SetActive(true);
            match1winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
        }

        if (match2win)
        {
            match1winner.transform.GetChild(4).gameObject.SetActive(true);
            match2winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
        }

        if (match3win)
        {
            match4winner.transform.GetChild(4).gameObject.SetActive(true);
            match3winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
        }

        if (match4win)
        {
            match3winner.transform.GetChild(4).gameObject.SetActive(true);
            match4winner.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8f, 0f);
        }
    }
    //this function computer users from 8 to 4 users to 2
    private void setplayerno()
    {

        // Compresses playerno to the user's position in the next round. During the final it
        // changes nothing.
        if (final)
        {

        }
        else if (semifinal)
        {
            // Only a semifinal win moves the user on. Slot 1 or 2 becomes final slot 1 and slot 3
            // or 4 becomes final slot 2. Each result is below the next test's values, so the tests
            // in sequence do not chain.
            if (playerwin)
            {

                if (playerno == 1 || playerno == 2)
                {

                    playerno = 1;
                }
                if (playerno == 3 || playerno == 4)
                {
                    playerno = 2;
                }
            }
        }
        else if (playerwin)
        {
            //    first time             2nd time                   =================ROUND 2====================             
            //     1                       1,2                     1 vs 2 =win !
            //     2                       3,4                     3 vs 4 
            //     3                       5,6                     (for example)
            //     4                       7,8                     5 vs 6 =lost
            //     5                                               7 vs 8
            //     6
            //     7
            //     8

            if (playerno == 1 || playerno == 2)
            {

                // As in the table above, a winning slot n becomes (n + 1) / 2 in integer terms.
                // For example, 6 becomes 3 and 7 becomes 4.
                playerno = 1;
            }
            if (playerno == 3 || playerno == 4)
            {
                playerno = 2;
            }
            if (playerno == 6 || playerno == 5)
            {
                playerno = 3;
            }
            if (playerno == 7 || playerno == 8)
            {
                playerno = 4;
            }



        }
    }


    // this function is setting the user id depending on the round
    private void setuservalues2()
    {

        // Puts the stored bracket back into the UI for every stage whose flag has been raised. A
        // fresh scene UI shows whatever the scene holds, so without this the restored round would
        // show wrong entrants.
        if (cansetuservalues)
        {
            user1.sprite = tournamentdata.user1;
            Name1.text = tournamentdata.user1name;

            user2.sprite = tournamentdata.user2;
            Name2.text = tournamentdata.user2name;

            user3.sprite = tournamentdata.user3;
            Name3.text = tournamentdata.user3name;

            user4.sprite = tournamentdata.user4;
            Name4.text = tournamentdata.user4name;

            user5.sprite = tournamentdata.user5;
            Name5.text = tournamentdata.user5name;

            user6.sprite = tournamentdata.user6;
            Name6.text = tournamentdata.user6name;

            user7.sprite = tournamentdata.user7;
            Name7.text = tournamentdata.user7name;

            user8.sprite = tournamentdata.user8;
            Name8.text = tournamentdata.user8name;
        }


        // Match winner slots come back only once the semifinal stage has been reached.
        if (cansetsemifinalvalues)
        {
            match1winner.sprite = tournamentdata.match1user;
            match2winner.sprite = tournamentdata.match2user;
            match3winner.sprite = tournamentdata.match3user;
            match4winner.sprite = tournamentdata.match4user;

            match1name.text = tournamentdata.match1name;
            match2name.text = tournamentdata.match2name;
            match3name.text = tournamentdata.match3name;
            match4name.text = tournamentdata.match4name;

        }
        // Semifinal winner slots come back only for the final.
        if (cansetfinalvalues)
        {
            semi1winner.sprite = tournamentdata.semi1user;
            semi2winner.sprite = tournamentdata.semi2user;
            semi1name.text = tournamentdata.semi1username;
            semi2name.text = tournamentdata.semi2username;
        }
    }

    IEnumerator playgame()
    {
        // Five-second pause in scaled time, so the bracket and its results stay visible before the
        // match scene loads.
        yield return new WaitForSeconds(5f);
        Debug.LogError("playgame()");
        loadroom();
    }

    /// <summary>
    /// Passes the current opponent's picture and name to multiPlayerData, then resets the match
    /// settings and loads the match scene unless the exit popup is open. The opponent is read from
    /// the UI slot that faces playerno in the current round, so the slots must already hold the
    /// restored bracket.
    /// </summary>
    public void loadroom()
    {
        ////******Multi player game setting**************///////
        // Kept so that Cancel starts only a match that the open quit popup blocked.
        loadblocked = isendgameshowing;

        Debug.LogError("loadroom = " + playerno);
        // In the final, slot 1 faces the semi2 winner and slot 2 faces the semi1 winner.
        if (final)
        {
            if (playerno == 1)
            {
                multiPlayerData.instance.ComputerImg = semi2winner.sprite;
                multiPlayerData.instance.ComputerName = semi2name.text;


            }
            else if (playerno == 2)
            {

                multiPlayerData.instance.ComputerImg = semi1winner.sprite;
                multiPlayerData.instance.ComputerName = semi1name.text;

            }


            // While the exit popup is open, nothing is loaded. loadblocked, saved above, lets
            // Cancel start the match afterwards.
            if (!isendgameshowing)
            {
                // Resets the match scene's static settings so each tournament match starts as a
                // fresh shootout with the user shooting first and both shot counts at zero.
                ShootAndGoalKeeper.IsPro = false;
                ShootAndGoalKeeper.isgoalkeeper = false;
                ShootAndGoalKeeper.isshoter = true;
                ShootAndGoalKeeper.PlayerShootno = 0;
                ShootAndGoalKeeper.ComputerShootno = 0;
                DemoGoalKeeper.firsttimeloaded = true;
                ShootAndGoalKeeper.IsProLevel = true;
                Application.LoadLevel("ShootAndGoalKeeper");
            }
        }
        else if (semifinal)
        {
            // In the semifinals, slot 1 faces the match2 winner, 2 faces match1, 3 faces match4
            // and 4 faces match3.
            if (playerno == 1)
            {
                multiPlayerData.instance.ComputerImg = match2winner.sprite;
                multiPlayerData.instance.ComputerName = match2name.text;
            }
            else if (playerno == 2)
            {

                multiPlayerData.instance.ComputerImg = match1winner.sprite;
                multiPlayerData.instance.ComputerName = match1name.text;
            }
            else if (playerno == 3)
            {

                multiPlayerData.instance.ComputerImg = match4winner.sprite;
                multiPlayerData.instance.ComputerName = match4name.text;
            }
            else if (playerno == 4)
            {

                multiPlayerData.instance.ComputerImg = match3winner.sprite;
                multiPlayerData.instance.ComputerName = match3name.text;
            }


            if (!isendgameshowing)
            {
                ShootAndGoalKeeper.IsPro = false;
                ShootAndGoalKeeper.isgoalkeeper = false;
                ShootAndGoalKeeper.isshoter = true;
                ShootAndGoalKeeper.PlayerShootno = 0;
                ShootAndGoalKeeper.ComputerShootno = 0;
                DemoGoalKeeper.firsttimeloaded = true;
                ShootAndGoalKeeper.IsProLevel = true;
                Application.LoadLevel("ShootAndGoalKeeper");
            }
        }
        else
        {
            // In round one, an odd slot faces the next even slot and an even slot faces the
            // previous odd slot, so playerno 5 gets user6's picture and Name6.
            if (playerno == 1)
            {
                multiPlayerData.instance.ComputerImg = user2.sprite;
                multiPlayerData.instance.ComputerName = Name2.text;
            }
            else if (playerno == 2)
            {

                multiPlayerData.instance.ComputerImg = user1.sprite;
                multiPlayerData.instance.ComputerName = Name1.text;
            }
            else if (playerno == 3)
            {

                multiPlayerData.instance.ComputerImg = user4.sprite;
                multiPlayerData.instance.ComputerName = Name4.text;
            }
            else if (playerno == 4)
            {

                multiPlayerData.instance.ComputerImg = user3.sprite;
                multiPlayerData.instance.ComputerName = Name3.text;
            }
            else if (playerno == 5)
            {

                multiPlayerData.instance.ComputerImg = user6.sprite;
                multiPlayerData.instance.ComputerName = Name6.text;
            }
            else if (playerno == 6)
            {

                multiPlayerData.instance.ComputerImg = user5.sprite;
                multiPlayerData.instance.ComputerName = Name5.text;
            }
            else if (playerno == 7)
            {

                multiPlayerData.instance.ComputerImg = user8.sprite;
                multiPlayerData.instance.ComputerName = Name8.text;
            }
            else if (playerno == 8)
            {

                multiPlayerData.instance.ComputerImg = user7.sprite;
                multiPlayerData.instance.ComputerName = Name7.text;
            }


            if (!isendgameshowing)
            {
                ShootAndGoalKeeper.IsPro = false;
                ShootAndGoalKeeper.isgoalkeeper = false;
                ShootAndGoalKeeper.isshoter = true;
                ShootAndGoalKeeper.PlayerShootno = 0;
                ShootAndGoalKeeper.ComputerShootno = 0;
                DemoGoalKeeper.firsttimeloaded = true;
                ShootAndGoalKeeper.IsProLevel = true;
                Application.LoadLevel("ShootAndGoalKeeper");
            }
        }

    }
    /// <summary>
    /// True while the exit popup is open. It is static, so it also holds across instances, and
    /// ClearRounds and Cancel clear it.
    /// </summary>
    static bool isendgameshowing = false;
    /// <summary>
    /// Set by loadroom when a load was held back by the open popup. Cancel uses it to run that
    /// load.
    /// </summary>
    static bool loadblocked = false;

    /// <summary>
    /// Opens the exit popup and raises the guard, so a pending playgame wait no longer loads a
    /// match. It also clears loadtournament and sets the two RoomController flags so the room knows
    /// the tournament was quit.
    /// </summary>
    public void Endtournament()
    {
        endtournamentpopup.SetActive(true);
        isendgameshowing = true;
        loadtournament = false;
        RoomController.CameFromGmeOver = false;
        RoomController.PlayerQuitTournament = true;
    }
    
    /// <summary>
    /// Leaves the tournament: hides it, shows one video ad and returns to the room, with the
    /// rounds cleared.
    /// </summary>
    public void confirm()
    {

        // The popup is closed and the video ad requested before the rounds are cleared and the
        // panels swapped, so the next tournament starts from round one.
        endtournamentpopup.SetActive(false);
        ads.showVideoAds();
        ClearRounds();
        tournament.SetActive(false);
        room.SetActive(true);
    }

    /// <summary>
    /// Clears every static round flag so the next tournament starts at round one. Because these
    /// flags are static, any flag left set would carry into the next tournament and send
    /// waitanddecide down the wrong branch. A match quit or paused in a tournament, and a pause in
    /// the lobby, clear them too.
    /// </summary>
    public static void ClearRounds()
    {
        // Every flag goes back to its field default. playerno and the instance decided flags are
        // not reset here; playerno is drawn again and the decided flags start false on a new
        // instance.
        tournamententerd = false;
        loadtournament = false;
        semifinal = false;
        final = false;
        playerwin = false;

        Computerwin = false;


        camefromtournamentgameover = false;

        cansetuservalues = false;
        cansetsemifinalvalues = false;
        cansetfinalvalues = false;


        user1win = false;
        user2win = false;
        user3win = false;
        user4win = false;
        user5win = false;
        user6win = false;
        user7win = false;
        user8win = false;

        match1win = false;
        match2win = false;
        match3win = false;
        match4win = false;


        semifinal1win = false;
        semifinal2win = false;


        // The guard is cleared too, so loadroom in a later tournament is not blocked by a popup
        // from this one.
        isendgameshowing = false;
        loadblocked = false;
    }

    /// <summary>
    /// Clears the guard and puts back the loadtournament that Endtournament cleared. A match that
    /// the open popup blocked is started now, still in the tournament; a draw or a playgame wait
    /// still pending loads its match when it ends.
    /// </summary>
    public void Cancel()
    {
        // Closing the popup and clearing the guard must happen before loadroom, which checks
        // isendgameshowing again.
        endtournamentpopup.SetActive(false);
        isendgameshowing = false;
        loadtournament = true;

        Debug.LogError("Cancel()");

        // Runs the blocked load now, with the opponent recomputed from the current round and
        // slots.
        if (loadblocked)
            loadroom();
    }

    //if lost the connection end the current tournament
    public void tournamentendedlostconnection()
    {
        // Clears only loadtournament, so a later enable does not start a new bracket. The round
        // flags stay as they are.
        loadtournament = false;
    }

    /// <summary>
    /// Winner's payout. Five times the stake (BetPrice1) is added to CoinsCurruncy; for example, a
    /// bet of 200 adds 1000. With no stored bet, the payout is 0 coins. confirm then clears the
    /// round flags and returns to the room.
    /// </summary>
    public void tournamentwant()
    {
        tournamentwon.SetActive(false);
        int mcoin = PlayerPrefs.GetInt("BetPrice1", 0);
        PlayerPrefs.SetInt("CoinsCurruncy", PlayerPrefs.GetInt("CoinsCurruncy", 0) + (mcoin * 5));
        confirm();
    }

    /// <summary>
    /// Closes the loss popup; confirm clears the round flags and returns to the room. No coins
    /// change on a loss.
    /// </summary>
    public void tournamentLost()
    {
        tournamentLostpopup.SetActive(false);
        confirm();
    }


}
