/// <summary>
/// PlayerPrefs key names for the remote settings and ads (DoRatting, GameSbrData, AdManager), the
/// rank titles shown on the profile and the computer's chat lines in a match.
/// </summary>
public class SharedPreferences
{
	public static string didSBRFinish = "didSBRFinish";
	public static string didSBRFail = "didSBRFail";
	public static string CBEnabled = "CBEnabled";
	public static string ALEnabled = "ALEnabled";
	public static string LBEnabled = "LBEnabled";
	public static string UVEnabled = "UVEnabled";
	public static string LBVEnabled = "LBVEnabled";
	public static string adOneID = "adOneID";
	public static string adTwoID = "adTwoID";
	public static string adThreeID = "adThreeID";
	public static string adFourID = "adFourID";
	public static string adFiveID = "adFiveID";
	// DoRatting also writes these three under the literal names, so the constants hold the same.
	public static string StaticAdCounter = "StaticAdCounter";
	public static string videoAdCounter = "VideoAdCounter";
	public static string showThreeAds = "ShowThreeAds";

	// One title for every 10 XP levels: levels 0-9 get the first, 110 and up the last.
	public static string[] Titels = {
		"Rookie", "Amateur", "Substitute", "Starter", "Regular", "Vice Captain",
		"Captain", "Star", "Superstar", "Champion", "Legend", "Hall of Famer"
	};

	// The computer's chat replies and taunts in a match.
	public static string[] RepText = {
		"Thanks", "Good luck", "Well played", "Hello", "Good game", "Unlucky",
		"You're good!", "Nice shot", "Great save", "HeHe", "Not bad", "Lucky you",
		"One more game?", "Bad luck", "Watch and learn!", "Oops", "Ha ha", "No way!",
		"Let's play", "You're going down!", "In your face!", "Easy", "Yes", "Maybe next time",
		"Keep trying", "Good one", "Wow", "Too slow", "Come on!", "My turn",
		"Best of 3?", "Ho ho ho!!!", "Never give up", "Nice try", "Again?", "Close one",
		"Game on", "Who's the boss?", "Try harder", "Calm down", "Sorry gotta run", "OMG",
		"Cheers", "See you", "Bring it on", "Ready?", "Let's go", "What a goal",
		"Of course!", "ROFL", "I can't play right now"
	};
}
