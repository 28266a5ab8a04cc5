// Test helper: a small HTTP server on 127.0.0.1 that plays the game's servers (reached through
// WWW_BASE), serving data the test makes itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public sealed class Server : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
	public readonly string Base;

	public Server()
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Base = "http://127.0.0.1:" + port;
		listener.Prefixes.Add(Base + "/");
		listener.Start();
		Task.Run(Serve);
	}

	async Task Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext c;
			try { c = await listener.GetContextAsync(); }
			catch (Exception) { return; }
			string path = c.Request.Url.AbsolutePath.TrimStart('/');
			lock (Files)
			{
				if (Files.TryGetValue(path, out byte[] body))
					c.Response.OutputStream.Write(body, 0, body.Length);
				else
					c.Response.StatusCode = 404;
			}
			c.Response.Close();
		}
	}

	public void Text(string path, string text) { lock (Files) Files[path] = Encoding.UTF8.GetBytes(text); }

	/// <summary>A plist of string values, in the layout the game's servers send.</summary>
	public static string Plist(IEnumerable<KeyValuePair<string, string>> entries)
	{
		return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<plist version=\"1.0\">\n<dict>\n"
			+ string.Concat(entries.Select(e => "\t<key>" + e.Key + "</key>\n\t<string>" + e.Value + "</string>\n"))
			+ "</dict>\n</plist>\n";
	}

	/// <summary>A PNG of that size: its header and an empty body are all the game reads.</summary>
	public static byte[] Png(int width, int height)
	{
		byte[] png = new byte[33];
		new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' }.CopyTo(png, 0);
		BitConverter.GetBytes(IPAddress.HostToNetworkOrder(width)).CopyTo(png, 16);
		BitConverter.GetBytes(IPAddress.HostToNetworkOrder(height)).CopyTo(png, 20);
		return png;
	}

	public void Dispose() { listener.Stop(); listener.Close(); }
}
