/*
 * Handles Facebook login, permission requests and link sharing through the Facebook Unity SDK. A
 * share runs as a chain: share() starts Init or a read-permission login when needed, AuthCallback
 * asks for publish permissions half a second later, and PublishAuthCallback calls share() again,
 * which now posts the link. The static flags sharefortournament and XpShare are set before share()
 * and pick both the message and what ShareCallback grants: a tournament share sets a PlayerPrefs
 * flag and hides shareforpanel, and any other share adds 2000 coins. On resume, the app is
 * activated, and the SDK is initialized first if needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

public class Facebookhandler  : MonoBehaviour
{
	public GameObject fbpanel;

	/// <summary>
	/// Static, so every instance reads the same flags. They stay set until an entry method or the
	/// tournament branch of ShareCallback changes them.
	/// </summary>
	public static bool XpShare;
	public GameObject shareforpanel;
    public static bool sharefortournament=false;

	void Awake()
	{
        
	}

	void Start ()
	{
		
	}





	/// <summary>
	/// Requests the same three read permissions as the not-logged-in branch of share. AuthCallback
	/// then continues the chain toward the publish login.
	/// </summary>
	public void login(){
	
		List<string> permissions = new List<string>();
		permissions.Add("public_profile");
		permissions.Add("email");
		permissions.Add("user_friends");

		FB.LogInWithReadPermissions(permissions, AuthCallback);

	}

	public void Logout(){
		FB.LogOut();
	}

	/// <summary>
	/// The flags must be set before share() because share reads them, and OnInitComplete reads
	/// sharefortournament. An XP share made before the SDK is initialized therefore stops after
	/// Init.
	/// </summary>
	public void shareFortournament(){
		sharefortournament= true;
		XpShare = false;

		share ();
	}

	public void shareforxp(){
		sharefortournament= false;
		XpShare = true;
		share ();
	}


	/// <summary>
	/// Not initialized: only starts Init and returns; OnInitComplete carries on by logging in only
	/// for a tournament share. Not logged in: logs in, and PublishAuthCallback calls back here once
	/// publish permission is granted.
	/// </summary>
	public void share(){
		
		if(FB.IsInitialized){
			
			if (FB.IsLoggedIn) {
				Debug.Log ("user is loged in with user id  "  );

				// Tournament wins if both flags are set. With neither set, the plain message is
				// used.
				if(sharefortournament){
					FB.ShareLink(new Uri(GameSbrData.MultiplayerFb_URL), "I Love this multi-player Scoccer Penalty shootout challenge.", string.Empty, null, ShareCallback);
				}
				else if(XpShare)
				{
					FB.ShareLink(new Uri(GameSbrData.MultiplayerFb_URL), "Wow, i just have level up in multiplayer Soccer Penalty Shootout.Try it.", string.Empty, null, ShareCallback);
				}
				else{
					FB.ShareLink(new Uri(GameSbrData.MultiplayerFb_URL), "Wow, i love this amazing Multiplayer Soccer Penalty Shootout", string.Empty, null, ShareCallback);
				}
			}else{
				List<string> permissions = new List<string>();
				permissions.Add("public_profile");
				permissions.Add("email");
				permissions.Add("user_friends");

				FB.LogInWithReadPermissions(permissions, AuthCallback);
			}

		}else if(!FB.IsInitialized){
			FB.Init(OnInitComplete,OnHideUnity);
		}
	}

	//This is for Feed permission
	public void feedshare(){
		FB.FeedShare(string.Empty,new Uri(GameSbrData.facebook_app_url),"PollyCube", "LinkCaption", "LinkDescription", new Uri("https://enterimagehere.com"),string.Empty, FeedCallback);
	}


	//This is for AppInvite permission
	public void invitefriends(){
		FB.Mobile.AppInvite(new Uri(GameSbrData.facebook_app_url),new Uri("https://enterimagehere.com"),AppInviteCallback);
	}




	#region Facebook Callback functions

	private void OnInitComplete()
	{
		Debug.Log ("Success - Check log for details");
		Debug.Log ("Success Response: OnInitComplete Called\n");
		string logMessage = string.Format (
			"OnInitCompleteCalled IsLoggedIn='{0}' IsInitialized='{1}'",
			FB.IsLoggedIn,
			FB.IsInitialized);
		Debug.Log (logMessage);

		// Only a tournament share moves on to login after Init. Any other share must be requested
		// again.
		if(sharefortournament){
			login();
		}
	}

	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log ("Success - Check log for details");
		Debug.Log ("Success Response: OnHideUnity Called " + isGameShown+"\n");
		Debug.Log ("Is game shown: " + isGameShown);
	}


	/* Read permissions login callback; then asks for publish permissions */
	private void AuthCallback(ILoginResult result)
	{
		if (FB.IsLoggedIn) {

			// User details are fetched only when the loaded scene is not named "MainMenu".
			if(Application.loadedLevelName!="MainMenu"){
				FacebookManager.instance.GetUserDetails ();
			}
			StartCoroutine (publishpermissions ());

		} else {
			Debug.Log ("User cancelled login" );
			FacebookManager.instance.Login ();
		}
	}

	IEnumerator publishpermissions(){
		// Runs as a coroutine on this MonoBehaviour, so the publish login only happens if this
		// object stays active for the half-second wait.
		yield return new WaitForSeconds (0.5f);
		Debug.LogError ("<<<<<<<<<<<<<<<<<<<<<<<<<<<< On LogIn With Publish Permissions <<<<<<<<<<<<<<<<<<<<<<<<<<<<");

		var perms = new List<string>(){"publish_actions"};
		FB.LogInWithPublishPermissions(perms, PublishAuthCallback);
	}

	/* Publish permissions login callback; then shares */
	private void PublishAuthCallback(ILoginResult result)
	{
		if (FB.IsLoggedIn){
			// Since FB.IsLoggedIn is true here, share() takes its posting branch rather than
			// logging in again.
			share ();
			AccessToken accessToken = AccessToken.CurrentAccessToken;
			Debug.Log(accessToken.UserId);


			foreach (string perm in accessToken.Permissions) {
				Debug.Log (perm);
			}
		} else {
			Debug.Log ("User cancelled login" );
		}
	}

	private void FeedCallback(IShareResult result)
	{
		if (result.Cancelled || !String.IsNullOrEmpty(result.Error)){
			Debug.Log("Share Score Error: " + result.Error);
		}else if (!String.IsNullOrEmpty(result.PostId)){
			Debug.Log(result.PostId);
		}
	}

	private void AppInviteCallback(IAppInviteResult result)
	{
		if (result.Cancelled || !String.IsNullOrEmpty(result.Error)){
			Debug.Log("Share Score Error: " + result.Error);
		}else if(!String.IsNullOrEmpty(result.RawResult)){
			Debug.Log(result.RawResult);
		}
	}
	/* Share callback; marks the tournament share and hides shareforpanel, or rewards coins */
	private void ShareCallback(IShareResult result)
	{
		// A cancelled or failed share grants nothing and leaves the flags as they are.
		if (result.Cancelled || !String.IsNullOrEmpty(result.Error)) {
		
		}else if (!String.IsNullOrEmpty(result.PostId)) {
			
				if(sharefortournament){
				PlayerPrefs.SetString("Playerisshared","YES" );
				sharefortournament= false;
				shareforpanel.SetActive (false);
				}
			else {
				// A plain or XP share pays 2000, as the branch below does. GetInt yields 0 for a
				// missing key, so the first reward stores 2000; a balance of 500 becomes 2500.
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") + 2000);
			}
		
			Debug.Log ("Share success without link!");
			Debug.Log(result.PostId);
		}
		else if (result.RawResult.Length >40 ){
				if(sharefortournament){
				PlayerPrefs.SetString("Playerisshared","YES" );
				sharefortournament= false;
				shareforpanel.SetActive (false);
				Debug.Log ("ShareLink tour!");
				}
			else
			{
				PlayerPrefs.SetInt ("CoinsCurruncy", PlayerPrefs.GetInt ("CoinsCurruncy") + 2000);
				Debug.Log ("ShareLink 2000!");
			}
			Debug.Log ("ShareLink success!");
		}
	}


	/* Activates the app when it resumes */
	private void OnApplicationPause(bool pauseStatus) {

		// A pauseStatus of false means the app has resumed. Nothing is done when it pauses.
		if (!pauseStatus) {
			if (FB.IsInitialized) {
				FB.ActivateApp ();
			} else {
				//Handle FB.Init
				FB.Init(() => {
					FB.ActivateApp();
				}, null);
			}
		}
	}
	#endregion
}
