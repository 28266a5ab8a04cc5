// Stand-in for the Chartboost ad SDK's settings asset (ChartboostSDK.CBSettings): keeps the app
// id and secret it is given. Ads are a service not rebuilt.
namespace ChartboostSDK
{
	public class CBSettings
	{
		static CBSettings instance;
		public static CBSettings Instance { get { return instance ?? (instance = new CBSettings()); } }
		public string AndroidAppId { get; private set; }
		public string AndroidAppSecret { get; private set; }
		public void SetAndroidAppId(string id) { AndroidAppId = id; }
		public void SetAndroidAppSecret(string secret) { AndroidAppSecret = secret; }
	}
}
