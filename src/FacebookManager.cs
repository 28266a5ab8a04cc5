/*
 * Runs the Facebook SDK lifecycle for the game: initialising, logging in with read permissions and
 * then publish permissions, fetching the profile and permission list through Graph API calls,
 * sharing feed posts, and logging out. Control passes InitialiseFacebook → FB.Init →
 * OnInitComplete → Login → OnLoginComplete → publishpermissions → PublishAuthCallback →
 * GetUserDetails → OnUserDetail → SetProfilePic, which downloads the picture, saves it as a PNG
 * and pushes the name and image into multiPlayerData. The PlayerPrefs key "BBFBInit" records a
 * completed profile fetch, and Start uses it to reconnect automatically. Static events tell
 * listeners about login, logout and profile arrival. A trophy share requested while logged out is
 * stored and replayed once the profile arrives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection.Emit;
using Facebook.Unity;
using Facebook.MiniJSON;
using System.Text;
using UnityEngine.UI;
using System;
using System.IO;
using UnityEngine.SceneManagement;
using System.Security.Cryptography.X509Certificates;

public class FacebookManager : MonoBehaviour
{

    /// <summary>
    /// Set in Awake to the most recently awakened component, so other code can reach the manager
    /// without a scene lookup.
    /// </summary>
    public static FacebookManager instance;

    public delegate void OnFacebookLogin ();

    /// <summary>
    /// Raised from OnInitComplete when the SDK already holds a session, and from
    /// PublishAuthCallback after the publish login.
    /// </summary>
    public static event OnFacebookLogin onFacebookLogin;

    public delegate void OnFacebookLogout ();

    /// <summary>
    /// Raised only after CheckForFireLogoutDelegate sees FB.IsLoggedIn turn false, not at the
    /// moment LogOut is called.
    /// </summary>
    public static event OnFacebookLogout onFacebookLogout;

    public delegate void OnFacebookUserAllDetailsAquired ();

    /// <summary>
    /// Raised in OnUserDetail right after the /me response is parsed, before the profile picture
    /// has downloaded.
    /// </summary>
    public static event OnFacebookUserAllDetailsAquired onFacebookUserAllDetailsAquired;

    public String facebookLoginPermission = "email";
    public String FriendSelectorTitle = String.Empty;
    public String FriendSelectorMessage = "Derp";
    public String FriendSelectorFilters = "[\"all\",\"app_users\",\"app_non_users\"]";
    public String FriendSelectorData = "{}";
    public String FriendSelectorExcludeIds = String.Empty;
    public String FriendSelectorMax = String.Empty;

    public bool isUnityDefaultGUI = true;
    /// <summary>
    /// Gates Log and LogError only; direct Debug.Log and Debug.LogError calls print regardless.
    /// </summary>
    public bool isDebug = true;

    /// <summary>
    /// Its Image component receives the downloaded profile sprite in SetProfilePic; it is activated
    /// in OnUserDetail.
    /// </summary>
    public GameObject fbPicture;
    /// <summary>
    /// Indexed by the saved DidUserChangeIcon value: "1" to "20" map to elements 0 to 19, and any
    /// other non-empty value maps to element 20, so at least 21 sprites are needed.
    /// </summary>
    public Sprite[] icons;
    public GameObject fbloginpanel;
    public GameObject noconnected;
    public GameObject AlreadyLoggedin;
    public GameObject FbConnecting;
    public GameObject EnterNamePopup;
    /// <summary>
    /// Replaced as a whole by ParseUserDetails in OnUserDetail; ShareTrophy reads its name when
    /// building post text.
    /// </summary>
    FacebookUser user;
    UserPermissions userPermissions;
    /// <summary>
    /// Set by ShareTrophy when the user is logged out, together with toname and todesc, and
    /// consumed in OnUserDetail to replay the share.
    /// </summary>
    bool shareTrophy = false;
    string toname;
    string todesc;

    void Awake()
    {
        instance = this;
        user = new FacebookUser();
        // Seeds the key with 0 on first run; OnUserDetail sets it to 1 and
        // CheckForFireLogoutDelegate resets it to 0.
        if (!PlayerPrefs.HasKey("BBFBInit"))
        {
            PlayerPrefs.SetInt("BBFBInit", 0);
        }
    }

    void Start()
    {

        // Reconnects only after an earlier session completed a profile fetch. It is skipped when
        // returning from either game-over flow or when PrivateLogin holds anything but "NO" (a
        // missing key also counts as "NO").
        if (PlayerPrefs.GetInt("BBFBInit") == 1)
        {
            if (!RoomController.CameFromGmeOver && !tournamentmanager.camefromtournamentgameover)
            {
                if (!FB.IsLoggedIn)
                {
                    if (PlayerPrefs.GetString("PrivateLogin", "NO") == "NO")
                    {
                        InitialiseFacebook();
                        
                    }
                }
            }
        }

        Debug.LogError("FB.IsLoggedIn = " + FB.IsLoggedIn);
        // When the SDK still holds a session, the profile is fetched straight away without passing
        // through the login flow.
        if (FB.IsLoggedIn)
        {
            GetMe();
            GetUserDetails();
       }
               
    }

    #region Facebook

    // Fb Button Click Event
    public void OnFBButtonClick()
    {
        Debug.LogError("OnFBButtonClick");
        // While offline, only the no-connection panel is shown and no SDK call is made.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            noconnected.SetActive(true);
        }
        else
        {
            // The button toggles: it starts the login flow when logged out and logs out otherwise.
            if (!FB.IsLoggedIn)
            {
                InitialiseFacebook();
                Debug.LogError("Initialise Facebook");
            }

            else
            {
                Logout();
            }
        }

    }

    public void checkuserimg()
	{
	}

    public void DeactivatePicture()
    {
    }

    #region FBCallBacks
    // Init Facebook
    void InitialiseFacebook()
    {
        // FB.Init completes asynchronously, so login continues in OnInitComplete. Once the SDK is
        // initialised, ActivateApp is called and Login runs directly.
        if (!FB.IsInitialized)
        {
            FB.Init(OnInitComplete, OnHideUnity);
            Debug.LogError("InitialiseFacebook");
        }
        else
        {
            FB.ActivateApp();
            Login();
        }

    }

    // Login with Read Permissions
    public void Login()
    {
        Debug.LogError("login per");
        // InitialiseFacebook and Login call each other until the SDK is ready, so either one is a
        // valid entry point.
        if (!FB.IsInitialized)
        {
            
            InitialiseFacebook();
        }
        else if (FB.IsLoggedIn)
        {
            
            AlreadyLoggedin.SetActive(true);
        }
        else
        {
            // Only read permissions go here; publish_actions is requested in a separate publish
            // login in publishpermissions, because the SDK takes read and publish permissions
            // through different login calls.
            List<string> permissions = new List<string>();
            permissions.Add("public_profile");
            permissions.Add("email");
            permissions.Add("user_friends");
			
            // The result arrives later in OnLoginComplete, so the panel is hidden and the label is
            // set before the dialog returns; FbConnecting itself is shown only in OnLoginComplete.
            FB.LogInWithReadPermissions(permissions, OnLoginComplete);

            fbloginpanel.SetActive(false);
            FbConnecting.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "Connecting ...";
            // Marks Facebook as the chosen login so that Start may reconnect automatically next
            // time.
            PlayerPrefs.SetString("PrivateLogin","NO");
        }
    }

    // Logout
    public void Logout()
    {

        FB.LogOut();
        // The coroutine polls each frame until the SDK reports logged out, then resets BBFBInit
        // and raises the logout event.
        StartCoroutine(CheckForFireLogoutDelegate());
    }

    void CallGetAuthResponse()
    {
    }

    /// <summary>
    /// Sends two independent Graph requests; OnGetPermission and OnUserDetail may run in either
    /// order.
    /// </summary>
    public void GetUserDetails()
    {
        GetUserPermissions();
        GetMe();
    }
    // Get Email, FirstName, LastName, Picture using /me 
    void GetMe()
    {
        
        // The picture field comes back nested as picture.data.url, the path ParseUserDetails
        // walks.
        FB.API("me?fields=id,email,name,first_name,last_name,picture", HttpMethod.GET, OnUserDetail);
    }

	void GetUserPermissions()
	{
        
        FB.API("me/permissions", HttpMethod.GET, OnGetPermission);
	}

    /// <summary>
    /// Login and Graph results are separate interfaces, hence two overloads. A null Error counts as
    /// success; any error hides the connecting overlay and returns false.
    /// </summary>
    bool CheckFBResult(ILoginResult result)
    {
        Debug.Log("did get error check result  ??  = " + result.Error);
        if (result.Error != null)
        {
            FbConnecting.SetActive(false);
            return false;
        }
        return true;
    }

    bool CheckFBResult(IGraphResult result)
    {
        Debug.Log("did get error check result  ??  = " + result.Error);
        if (result.Error != null)
        {
            FbConnecting.SetActive(false);
            return false;
        }
        return true;
    }

    // Parse OnUserDetail json to class FacebookUser and return the object
    FacebookUser ParseUserDetails(string json)
    {

        // This local shadows the field; the caller assigns the result. Email is not read, so it
        // keeps the null of the default struct value, and a missing id, name, first_name or
        // last_name key throws KeyNotFoundException.
        FacebookUser user = new FacebookUser();
        Debug.Log("json = " + json);
        Dictionary<string, object> rawData = Json.Deserialize(json) as Dictionary<string, object>;
        user.id = rawData["id"].ToString();
        user.name = rawData["name"].ToString();
        user.firstName = rawData["first_name"].ToString();
        user.lastName = rawData["last_name"].ToString();
        if (rawData.ContainsKey("picture"))
        {
            // For {"picture":{"data":{"url":"U"}}} this yields "U"; without a picture key the link
            // stays null, and OnUserDetail then skips the download.
            Dictionary<string, object> pictureUrlData = (Dictionary<string, object>)((Dictionary<string, object>)rawData["picture"])["data"];
            user.profilePictureLink = pictureUrlData["url"].ToString();
        }

        return user;
    }

    IEnumerator WaitForRequest(WWW www)
    {
        yield return www;

        // check for errors
        if (www.error == null)
        {
            Debug.Log("WWW Ok!: " + www.data);
        }
        else
        {
            Debug.Log("WWW Error: " + www.error);
        }
    }

    // Parse OnGetPermission json to class UserPermissions and return the object
    UserPermissions ParseUserPermission(string json)
    {
        // All flags start false. Only the first object in "data" is read, and a flag turns true
        // only when its value prints as "1". For example, {"data":[{"installed":1,"email":1}]}
        // sets installed and email. A missing or empty "data" list returns every flag false.
        UserPermissions perm = new UserPermissions();
   
        Dictionary<string, object> rawData = Json.Deserialize(json) as Dictionary<string, object>;
        if (rawData.ContainsKey("data"))
        {
            

            List<object> dataObject = rawData["data"] as List<object>;
            if (dataObject.Count > 0)
            {
                Dictionary<string, object> permissions = dataObject[0] as Dictionary<string, object>;
                foreach (KeyValuePair<string, object> permission in permissions)
                {
                    switch (permission.Key)
                    {
                        case "installed":
                            perm.installed = permission.Value.ToString() == "1";
                            break;
                        case "basic_info":
                            perm.basicInfo = permission.Value.ToString() == "1";
                            break;
                        case "email":
                            perm.email = permission.Value.ToString() == "1";                            
                            break;
                        case "publish_actions":
                            perm.publishActions = permission.Value.ToString() == "1";
                            break;
                        case "user_friends":
                            perm.userFriends = permission.Value.ToString() == "1";
                            break;
                    }
                }
            }
        }
        return perm;
    }

    void FireOnFacebookLoginEnvent()
    {
        Log("NativUnity(FireOnFacebookLoginEnvent) : OnFacebookLogin Fired");

        // The null check prevents a NullReferenceException when no listener has subscribed.
        if (FacebookManager.onFacebookLogin != null)
        {
            FacebookManager.onFacebookLogin();
        }
    }

    void FireUserAllDetailAquiredEvent()
    {
        Log("NativUnity(FireUserAllDetailAquiredEvent) : OnFacebookUserAllDetailsAquired Fired");

        if (FacebookManager.onFacebookUserAllDetailsAquired != null)
        {
            FacebookManager.onFacebookUserAllDetailsAquired();
        }
    }

    void FireOnFacebookLogoutEvent()
    {
        Log("NativUnity(FireOnFacebookLogoutEvent) : OnFacebookLogout Fired");

        if (FacebookManager.onFacebookLogout != null)
        {
            FacebookManager.onFacebookLogout();
        }
    }

    void Log(string message)
    {
        if (isDebug)
        {
            Debug.Log(message);
        }
    }

    void LogError(string message)
    {
        if (isDebug)
        {
            Debug.LogError(message);
        }
    }
    void DebugResponse(string url)
    {

        StartCoroutine(DebugFBJsonResponse(url));
    }

    IEnumerator DebugFBJsonResponse(string url)
    {

        WWW www = new WWW(url);
        // Polls the request each frame and gives up once the summed frame time reaches 10 seconds;
        // an unfinished or failed request skips the parse.
        float elapsedTime = 0.0f;
        while (!www.isDone)
        {

            elapsedTime += Time.deltaTime;
            if (elapsedTime >= 10.0f)
            {
                break;
            }
            yield return null;
        }
        if (www.isDone && string.IsNullOrEmpty(www.error))
        {
            string response = www.text;
            Dictionary<string, object> dict = Json.Deserialize(response) as Dictionary<string, object>;
        }
    }

    IEnumerator CheckForFireLogoutDelegate()
    {
        // LogOut may not clear the session within the same frame, so the loop waits a frame at a
        // time.
        while (FB.IsLoggedIn)
        {
            yield return null;
        }

        // Resetting to 0 stops Start from reconnecting automatically on the next launch.
        PlayerPrefs.SetInt("BBFBInit", 0);
        FireOnFacebookLogoutEvent();
    }

    #endregion

    #region FacebookDelegates

    void OnInitComplete()
    {
        

        Log("Facebook Initialised Successfully : " + FB.IsLoggedIn);

        Debug.LogError("Facebook Initialised Successfully");

        // A session restored by the SDK goes straight to the login event and the profile fetch;
        // otherwise Login opens the permission dialog.
        if (FB.IsLoggedIn)
        {
           
            Debug.LogError("Logged In = " + FB.AppId);
            FireOnFacebookLoginEnvent();
            GetUserDetails();
        }
        else
        {
            Login();
            Debug.LogError("Loging in");
        }

    }

    /// <summary>
    /// Called when the SDK shows or hides its overlay over the game; it only logs the state.
    /// </summary>
    void OnHideUnity(bool isGameShown)
    {
		
		Debug.Log("Is game shown: " + isGameShown);


    }

    void OnLoginComplete(ILoginResult result)
    {
		// On success the overlay is shown, the granted permissions are logged and the publish
		// request starts. A failed or cancelled login hides the overlay.
		if (CheckFBResult(result) && FB.IsLoggedIn)
		{
			FbConnecting.SetActive (true);
                   foreach (string per in AccessToken.CurrentAccessToken.Permissions)
                   {
                       Debug.Log(per);
                   }
                   StartCoroutine(publishpermissions());
		}
		else
		{
			FbConnecting.SetActive (false);
		}
    }

    IEnumerator publishpermissions()
    {
        yield return new WaitForSeconds(0.5f);
        Debug.LogError("<<<<<<<<<<<<<<<<<<<<<<<<<<<< On LogIn With Publish Permissions <<<<<<<<<<<<<<<<<<<<<<<<<<<<");
        List<string> publishPermissions = new List<string>();
        publishPermissions.Add("publish_actions");
        // Its result lands in PublishAuthCallback, which on this path raises the login event and
        // fetches the profile.
        FB.LogInWithPublishPermissions(publishPermissions, PublishAuthCallback);
    }

    void PublishAuthCallback(ILoginResult result)
    {
        Debug.LogError("@!#$%^&*(&^%$#@!$%^&*() PublishAuthCallback @#$%^&*()&^%$#@!$%^&*()&^%$");
        // Only FB.IsLoggedIn is tested, not the result, so the login event and profile fetch still
        // run when publish_actions is declined but the read login holds.
        if (FB.IsLoggedIn)
        {
            if (FB.IsLoggedIn)
            {
                FireOnFacebookLoginEnvent();
                GetUserDetails();
            }
            else if (shareTrophy)
            {
                shareTrophy = false;
            }
            foreach (string per in AccessToken.CurrentAccessToken.Permissions)
            {
                Debug.LogError("Publish permmission = " + per);
            }
        }
        else
        {
            Debug.Log("User cancelled login");
        }
    }

    void OnAppRequest(ILoginResult result)
    {
        if (CheckFBResult(result))
        {
            Log("NativUnity(AppRequestComplete) : " + result.RawResult);
        }
    }

    void OnAuthResponseComplete(ILoginResult result)
    {
        if (CheckFBResult(result))
        {
            Log("NativeUnity(auth) : ");
            Log("NativeUnity(error) : " + result.Error);
            Log("NativeUnity(text) : " + result.RawResult);
        }
    }

    /// <summary>
    /// Parses the profile, raises the details event, shows the picture object, picks the display
    /// name, starts the picture download and records the successful session.
    /// </summary>
    void OnUserDetail(IGraphResult result)
    {
        
        if (CheckFBResult(result))
        {
           
            Debug.Log("did get error??  = " + result.Error);
            Log("result text = " + result.RawResult);
            user = ParseUserDetails(result.RawResult);
            
            Debug.Log("user = ??  = " + result.Error);
            FireUserAllDetailAquiredEvent();
            Log("NativeUnity(id) : " + user.id);
            Log("NativeUnity(email) : " + user.email);
            Log("NativeUnity(name) : " + user.name);
            Log("NativeUnity(first_name) : " + user.firstName);
            Log("NativeUnity(last_name) : " + user.lastName);
            Log("NativeUnity(picture) : " + user.profilePictureLink);
            fbPicture.SetActive(true);
            // GetString returns an empty string for a missing key, so with no saved custom name
            // the Facebook first name is used; a saved name always takes priority.
            if(PlayerPrefs.GetString("DidUserChangeName")==string.Empty)
            {
                multiPlayerData.instance.userName = user.firstName;
            }
            else{
                multiPlayerData.instance.userName = PlayerPrefs.GetString("DidUserChangeName");
            }

            if (user.profilePictureLink!=null)
            {
            // Started by method name, which lets StopCoroutine stop it with the same name.
            StartCoroutine("SetProfilePic", user.profilePictureLink); 
            }

            PlayerPrefs.SetInt("BBFBInit", 1);
            // Seeds BBFBLOOGIN with 0 only when it is absent; a value already stored is left as it
            // is.
            if (!PlayerPrefs.HasKey("BBFBLOOGIN"))
            {
                PlayerPrefs.SetInt("BBFBLOOGIN", 0);
            }

            // The flag is cleared before the call so the replayed share runs once; by then
            // FB.IsLoggedIn is true, so ShareTrophy posts instead of storing it again.
            if (shareTrophy)
            {
                shareTrophy = false;
                ShareTrophy(toname, todesc);
            }
        }
    }

    IEnumerator SetProfilePic(string pictureUrl)
    {
        WWW www = new WWW(pictureUrl);
        yield return www;

        // Every step after the download sits inside the try, so an exception from sprite creation,
        // the file write or an icon lookup is only logged and the rest of the block is skipped.
        try
        {
			// Uses the whole texture with a centred pivot at 100 pixels per unit.
			Sprite mySprite = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(.5f, .5f), 100);           
            fbPicture.GetComponent<Image>().sprite = mySprite;
            SaveProfilePIc(www.texture);
            Debug.LogError("outside user image = "+PlayerPrefs.GetString("DidUserChangeIcon"));
            // The Facebook picture is used unless an icon choice is saved; for example "3" selects
            // icons[2], while "0" or "21" fall to icons[20].
            if(PlayerPrefs.GetString("DidUserChangeIcon")==string.Empty)
            {
                multiPlayerData.instance.UserImg = mySprite;
            }
            else{
                switch(PlayerPrefs.GetString("DidUserChangeIcon"))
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
            }
            // Runs once userName and UserImg both hold their final values for this login.
            multiPlayerData.instance.AsignUserValues();
            FbConnecting.SetActive(false);
            // The name prompt appears only when no custom name is saved and no tournament is
            // loading.
            if(PlayerPrefs.GetString("DidUserChangeName")==string.Empty && !tournamentmanager.loadtournament)
            {
                EnterNamePopup.SetActive(true);
            }
            // Back from a tournament match the bracket is kept, as tournamentmanager.OnEnable keeps it.
            if (tournamentmanager.loadtournament && !tournamentmanager.camefromtournamentgameover)
            {

				tournamentmanager.instance.loadtournamentData ();
			}
        }
        catch (Exception e)
        {
            Debug.Log("Error : " + e);
        }
    }

    public void UserNamePopup()
    {
        // A missing PrivateLogin key returns an empty string, which is not "YES", so the popup is
        // shown in that case too.
        if (PlayerPrefs.GetString("PrivateLogin") != "YES")
        {
            EnterNamePopup.SetActive(true);
        }
    }

    public void ChangeUserText(Text name)
    {
        Debug.LogError("name.text = " + name.text);
        // Empty input keeps the current name but still closes the popup. A non-empty name is saved
        // under DidUserChangeName, which OnUserDetail then prefers over the Facebook first name.
        if(name.text != string.Empty)
        {
            multiPlayerData.instance.userName = name.text;
            PlayerPrefs.SetString("DidUserChangeName",name.text);
            multiPlayerData.instance.AsignUserValues();
        }
        EnterNamePopup.SetActive(false);
    }

    public void SetNetworkProfilePicture(string pictureUrl)
    {
        if (pictureUrl!=null)
        {
            StartCoroutine("SetOtherProfilePic", pictureUrl);
        }
       
    }

    IEnumerator SetOtherProfilePic(string pictureUrl)
    {
        WWW www = new WWW(pictureUrl);
        yield return www;
        try
        {
        }
        catch (Exception e)
        {
            Debug.Log("Error : " + e);
        }
    }

    void SaveProfilePIc(Texture2D texture)
    {
        // Creates the Pictures folder on first use. FileMode.Create overwrites any earlier file
        // with the same texture name.
        if(!Directory.Exists(Application.persistentDataPath+"/Pictures"))
        {
            Directory.CreateDirectory (Application.persistentDataPath + "/Pictures");
        }

        Debug.LogError(Application.persistentDataPath);
        
        FileStream file = new FileStream(Application.persistentDataPath + "/Pictures/" + texture.name + ".png", FileMode.Create);
        BinaryWriter writer = new BinaryWriter(file);
        writer.Write(texture.EncodeToPNG());
        writer.Close();
        file.Close();
    }

    void OnGetPermission(IGraphResult result)
    {
            // The permission loop below sits outside this check, so it logs the access token's
            // permissions even when the Graph call failed.
            if (CheckFBResult(result))
            {
                Log(result.RawResult);
                userPermissions = ParseUserPermission(result.RawResult);
                Log("NativeUnity(installed) : " + userPermissions.installed);
                Log("NativeUnity(basic_info) : " + userPermissions.basicInfo);
                Log("NativeUnity(email) : " + userPermissions.email);
                Log("NativeUnity(publish_actions) : " + userPermissions.publishActions);
                Log("NativeUnity(user_friends) : " + userPermissions.userFriends);
                Debug.Log("OnGetPermission-2");
            }
            foreach (string per in AccessToken.CurrentAccessToken.Permissions)
            {
                Debug.Log(per);
            }
    }

	

    void OnApplicationPause(bool pauseStatus)
    {
        // Runs on resume only. ActivateApp needs an initialised SDK, so when the SDK is not ready
        // it is called from the Init callback; that path bypasses OnInitComplete and never starts
        // a login.
        if (!pauseStatus)
        {
            if (FB.IsInitialized)
            {
                FB.ActivateApp();
            }
            else
            {
                FB.Init(() =>
                {
                    FB.ActivateApp();
                });
            }
        }
    }

    #endregion

    #endregion

    #region FB Feeds
    /// <summary>
    /// Filled by ShareTrophy and read by CallFBFeed when it opens the share dialog.
    /// </summary>
    string FeedToId = string.Empty;
    string FeedLinkName = string.Empty;
    string FeedLinkCaption = string.Empty;
    string FeedLinkDescription = string.Empty;
    Uri FeedLink;
    Uri FeedPicture;
    string FeedMediaSource = string.Empty;
    string FeedActionName = string.Empty;
    string FeedActionLink = string.Empty;
    string FeedReference = string.Empty;
    bool IncludeFeedProperties = false;
    Dictionary<string, string[]> FeedProperties = new Dictionary<string, string[]>();

    void CallFBFeed()
    {
        Dictionary<string, string[]> feedProperties = null;
        if (IncludeFeedProperties)
        {
            feedProperties = FeedProperties;
        }
        // Opens the SDK share dialog with the stored link and text; the outcome arrives in
        // OnFeedSuccess.
        FB.FeedShare(
            FeedToId, 
            FeedLink, 
            FeedLinkName, 
            FeedLinkCaption, 
            FeedLinkDescription, 
            FeedPicture, 
            FeedMediaSource, 
            OnFeedSuccess);

    }

    public void InitialPost()
    {

        Dictionary<string, string> wallPost;
        wallPost = new Dictionary<string, string> { { "message", "Playing this cool BasketBall,\nLet's Play Multiplayer " }, { "link", GameSbrData.MultiplayerFb_URL }, { "name", "School Yard Basketball 3D" } };
        // Posts to the user's feed through a Graph POST with message, link and name parameters,
        // without the share dialog that ShareTrophy opens.
        FB.API("me/feed",HttpMethod.POST, InitialPostSuccess, wallPost);
    }

    public void InitialPostSuccess(IGraphResult response)
    {
        if (response.Error == null)
        {
            Debug.Log("Taldetra...Init Post Success");
        }
    }

    public void ShareTrophy(string name,string desc)
    {
        // When logged in, the post text is built from user.name and the mission; for a mission
        // named "Rookie" the link name reads "<user name> accomplished the "Rookie" mission…".
        // When logged out, the request is stored and the login flow starts, and OnUserDetail
        // replays it.
        if (FB.IsLoggedIn)
        {
            FeedLink = new Uri(GameSbrData.MultiplayerFb_URL);
            FeedLinkName = user.name+" accomplished the \""+name + "\" mission in School Yard Basketball";
            FeedLinkDescription = user.name + " has accomplished \""+desc+"\" mission. How many missions have you accomplished till now ?";
			FeedActionName = "School Yard Basketball 3D";
			FeedActionLink = GameSbrData.facebook_url;
            CallFBFeed();
        }
        else
        {
            shareTrophy = true;
            toname = name;
            todesc = desc;
            InitialiseFacebook();
        }
    }

    void OnFeedSuccess(IShareResult result)
    {
        Debug.Log("Taldetra...enter feed success..."+result);
        if (result.Error == null)
        {
            Debug.Log("Taldetra...Feed Post Successful");
        }
    }

    #endregion
}

/// <summary>
/// As a struct it is copied on assignment, so changing a copy leaves the field in FacebookManager
/// untouched. new FacebookUser() yields the default value with every string null; only the
/// constructor below, with its optional "" defaults, sets them to empty strings.
/// </summary>
public struct FacebookUser
{
    string _id;
    string _email;
    string _name;
    string _firstName;
    string _lastName;
    string _profilePictureLink;
    string _profilePictureOfflinePath;

    public FacebookUser(string id = "",
        string email = "",
        string name = "",
        string firstName = "",
        string lastName = "",
        string profilePictureLink = "",
        string profilePictureOfflinePath = "")
    {
        _id = id;
        _email = email;
        _name = name;
        _firstName = firstName;
        _lastName = lastName;
        _profilePictureLink = profilePictureLink;
        _profilePictureOfflinePath = profilePictureOfflinePath;
    }

    public string id{get{return _id;}set{_id = value;}}
    public string email { get { return _email; } set { _email = value; } }
    public string name { get { return _name; } set { _name = value; } }
    public string firstName { get { return _firstName; } set { _firstName = value; } }
    public string lastName { get { return _lastName; } set { _lastName = value; } }
    public string profilePictureLink { get { return _profilePictureLink; } set { _profilePictureLink = value; } }
    public string profilePictureOfflinePath { get { return _profilePictureOfflinePath; } set { _profilePictureOfflinePath = value; } }
}

/// <summary>
/// Every flag is false by default; ParseUserPermission sets those whose Graph value is "1".
/// </summary>
public struct UserPermissions
{
    bool _installed;
    bool _basicInfo;
    bool _email;
    bool _publishActions;
    bool _userFriends;

    public bool installed { get { return _installed; } set { _installed = value; } }
    public bool basicInfo{get{return _basicInfo;}set{_basicInfo =value;}}
    public bool email{get{return _email;}set{_email=value;}}
    public bool publishActions{get{return _publishActions;}set{_publishActions=value;}}
    public bool userFriends{get{return _userFriends;}set{_userFriends=value;}}
}
