// Stand-in for the Facebook SDK (Facebook.Unity, Facebook.MiniJSON). Sign-in is a service not
// rebuilt: this one logs in the account that FB_USER_NAME ("First Last") and FB_USER_PICTURE (a
// picture URL) describe, or comes back cancelled when FB_CANCEL=1. Graph calls are answered from
// that account; shares and invites are answered with a new post id. Offline (UNITY_OFFLINE, the
// console's `network off`) each of these answers an error. Nothing leaves the machine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;
	public enum HttpMethod { GET, POST }

	public interface IResult
	{
		string Error { get; }
		string RawResult { get; }
		bool Cancelled { get; }
	}
	public interface ILoginResult : IResult { }
	public interface IGraphResult : IResult { }
	public interface IShareResult : IResult { string PostId { get; } }
	public interface IAppInviteResult : IResult { }

	class Result : ILoginResult, IGraphResult, IShareResult, IAppInviteResult
	{
		public string Error { get; set; }
		public string RawResult { get; set; }
		public bool Cancelled { get; set; }
		public string PostId { get; set; }
	}

	public class AccessToken
	{
		public static AccessToken CurrentAccessToken { get; internal set; }
		public IEnumerable<string> Permissions { get; internal set; }
		public string UserId { get; internal set; }
	}

	public sealed class FB
	{
		static int posts;

		/// <summary>The SDK answers later, not inside the call: at the end of the frame.</summary>
		static void Reply<T>(FacebookDelegate<T> callback, Result result) where T : IResult
		{
			if (callback != null) UnityEngine.Engine.Later(0f, () => callback((T)(IResult)result));
		}
		public static string AppId { get { return "0"; } }
		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

		static string Setting(string name, string fallback)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(v) ? fallback : v;
		}
		static bool Cancel { get { return Environment.GetEnvironmentVariable("FB_CANCEL") == "1"; } }
		/// <summary>The same name gives the same id on every start.</summary>
		static string UserId { get { return Setting("FB_USER_NAME", "Facebook User").Aggregate(17L, (id, c) => (id * 31 + c) % 1000000000).ToString(); } }

		/// <summary>Offline, the service cannot be reached: the call answers an error.</summary>
		static bool Unreachable<T>(FacebookDelegate<T> callback) where T : IResult
		{
			if (!UnityEngine.Application.Offline) return false;
			Reply(callback, new Result { Error = "network unreachable" });
			return true;
		}

		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			IsInitialized = true;
			if (onInitComplete != null) UnityEngine.Engine.Later(0f, () => onInitComplete());
		}
		public static void ActivateApp() { }

		static void LogIn(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			if (Unreachable(callback)) return;
			if (Cancel)
			{
				Reply(callback, new Result { Cancelled = true, RawResult = "{\"cancelled\":true}" });
				return;
			}
			IEnumerable<string> granted = AccessToken.CurrentAccessToken?.Permissions ?? new string[0];
			AccessToken.CurrentAccessToken = new AccessToken { UserId = UserId, Permissions = granted.Union(permissions ?? new string[0]).ToList() };
			Reply(callback, new Result { RawResult = JsonSerializer.Serialize(new { user_id = UserId, granted_permissions = AccessToken.CurrentAccessToken.Permissions }) });
		}
		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null) { LogIn(permissions, callback); }
		public static void LogInWithPublishPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null) { LogIn(permissions, callback); }
		public static void LogOut() { AccessToken.CurrentAccessToken = null; }

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			if (!IsLoggedIn) { Reply(callback, new Result { Error = "not logged in" }); return; }
			if (Unreachable(callback)) return;
			string path = query.Split('?')[0];
			object body;
			if (path == "me")
			{
				string[] names = Setting("FB_USER_NAME", "Facebook User").Split(new[] { ' ' }, 2);
				var user = new Dictionary<string, object> { { "id", UserId }, { "name", string.Join(" ", names) }, { "first_name", names[0] }, { "last_name", names.Length > 1 ? names[1] : "" } };
				string picture = Environment.GetEnvironmentVariable("FB_USER_PICTURE");
				if (!string.IsNullOrEmpty(picture)) user["picture"] = new { data = new { url = picture } };
				body = user;
			}
			else if (path == "me/permissions")
				body = new { data = new[] { AccessToken.CurrentAccessToken.Permissions.Concat(new[] { "installed", "basic_info" }).Distinct().ToDictionary(p => p, p => 1) } };
			else if (path == "me/feed" && method == HttpMethod.POST)
				body = new { id = NewPost() };
			else { Reply(callback, new Result { Error = "unknown graph path " + path }); return; }
			Reply(callback, new Result { RawResult = JsonSerializer.Serialize(body) });
		}

		static string NewPost() { return UserId + "_" + (++posts); }

		static void Share(FacebookDelegate<IShareResult> callback)
		{
			if (!IsLoggedIn || Cancel) { Reply(callback, new Result { Cancelled = true, RawResult = "{\"cancelled\":true}" }); return; }
			if (Unreachable(callback)) return;
			string id = NewPost();
			Reply(callback, new Result { PostId = id, RawResult = "{\"postId\":\"" + id + "\"}" });
		}
		public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null) { Share(callback); }
		public static void FeedShare(string toId = "", Uri link = null, string linkName = "", string linkCaption = "", string linkDescription = "", Uri picture = null, string mediaSource = "", FacebookDelegate<IShareResult> callback = null) { Share(callback); }

		public sealed class Mobile
		{
			public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null)
			{
				if (!IsLoggedIn || Cancel) { Reply(callback, new Result { Cancelled = true }); return; }
				if (Unreachable(callback)) return;
				Reply(callback, new Result { RawResult = "{\"didComplete\":true}" });
			}
		}
	}
}

namespace Facebook.MiniJSON
{
	/// <summary>Hands on to System.Text.Json: objects become Dictionary&lt;string, object&gt;, arrays
	/// List&lt;object&gt;, numbers long or double.</summary>
	public static class Json
	{
		public static object Deserialize(string json)
		{
			try { return Convert(JsonDocument.Parse(json).RootElement); }
			catch (JsonException) { return null; }
		}

		static object Convert(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => Convert(p.Value));
				case JsonValueKind.Array: return e.EnumerateArray().Select(Convert).ToList();
				case JsonValueKind.String: return e.GetString();
				case JsonValueKind.Number: return e.TryGetInt64(out long l) ? (object)l : e.GetDouble();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
	}
}
