// Stand-in for Unity's WWW and Ping. WWW is a real HTTP GET; WWW_BASE sends the game's server
// addresses to another server (http://host/path is fetched as $WWW_BASE/host/path). Ping is a
// real ICMP echo, always to PING_ADDRESS (default 127.0.0.1), never to the address the code names.
// With UNITY_OFFLINE=1 neither reaches anything. A request finishes within the frame that first
// asks about it, so simulated time does not race the network.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<(byte[] bytes, string error)> request;
		Texture2D tex;
		readonly string url;

		public WWW(string url)
		{
			this.url = url;
			request = Fetch(url);
		}

		static async Task<(byte[], string)> Fetch(string url)
		{
			if (Application.Offline) return (new byte[0], "Cannot resolve destination host");
			try
			{
				string target = url;
				string server = Environment.GetEnvironmentVariable("WWW_BASE");
				int scheme = url.IndexOf("://", StringComparison.Ordinal);
				if (!string.IsNullOrEmpty(server) && scheme >= 0) target = server.TrimEnd('/') + "/" + url.Substring(scheme + 3);
				using (HttpResponseMessage response = await client.GetAsync(target))
				{
					byte[] body = await response.Content.ReadAsByteArrayAsync();
					if (!response.IsSuccessStatusCode) return (new byte[0], (int)response.StatusCode + " " + response.ReasonPhrase);
					return (body, null);
				}
			}
			catch (Exception e) { return (new byte[0], e.GetBaseException().Message); }
		}

		(byte[] bytes, string error) Result { get { return request.Result; } }
		public bool isDone { get { request.Wait(); return true; } }
		public string error { get { return Result.error; } }
		public int bytesDownloaded { get { return Result.bytes.Length; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(Result.bytes); } }
		public string data { get { return text; } }
		public Texture2D texture
		{
			get { return tex ?? (tex = Texture2D.FromBytes(Result.bytes, System.IO.Path.GetFileNameWithoutExtension(url.Split('?')[0]))); }
		}
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s).Replace("%20", "+"); }
	}

	public sealed class Ping
	{
		readonly Task<bool> echo;

		public Ping(string address)
		{
			string target = Environment.GetEnvironmentVariable("PING_ADDRESS");
			if (string.IsNullOrEmpty(target)) target = "127.0.0.1";
			echo = Application.Offline ? Task.FromResult(false) : Send(target);
		}

		static async Task<bool> Send(string target)
		{
			try
			{
				using (var p = new System.Net.NetworkInformation.Ping())
					return (await p.SendPingAsync(target, 1000)).Status == System.Net.NetworkInformation.IPStatus.Success;
			}
			catch (Exception) { return false; }
		}

		public bool isDone { get { return !Application.Offline && echo.Wait(1000) && echo.Result; } }
		public void DestroyPing() { }
	}
}
