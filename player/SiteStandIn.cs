// Stand-in for the servers the code names, which are not rebuilt: the game's web site
// (www.game-site.example: contact.php, GameNews.txt) and the scores page (scores.example/unity_test:
// addscore.php, displayscores.php). One plain HTTP listener on this machine, on the address that
// GAME_HOSTS (WWW.HostMap) gives these hosts (localhost:8080 where it gives none); it runs while the
// setting GAME_SITE=on. Pages are answered from the files in player/site/ (copied beside the program);
// contact posts are recorded and printed, posted scores are stored and listed back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;

public static class SiteStandIn
{
	public static readonly string[] Hosts = { "www.game-site.example", "scores.example" };
	public const string DefaultAddress = "localhost:8080";
	/// <summary>The key the scores page shares with the Php script; a score comes with md5(name + score + key).</summary>
	const string SecretKey = "mySecretKey";

	/// <summary>Each contact post: its fields by name.</summary>
	public static readonly List<Dictionary<string, string>> Contacts = new List<Dictionary<string, string>> ();
	/// <summary>Each stored score: name and score.</summary>
	public static readonly List<KeyValuePair<string, int>> Scores = new List<KeyValuePair<string, int>> ();

	static HttpListener listener;

	public static bool Running { get { return listener != null; } }

	/// <summary>Points the hosts that GAME_HOSTS leaves out at the default address (so that no run calls
	/// the real ones), then starts or stops the listener as GAME_SITE says.</summary>
	public static void Setup ()
	{
		foreach (string host in Hosts)
			if (!WWW.HostMap.ContainsKey (host)) WWW.HostMap [host] = DefaultAddress;
		bool on = Environment.GetEnvironmentVariable ("GAME_SITE") == "on";
		if (on && !Running) Start ();
		else if (!on && Running) Stop ();
	}

	static void Start ()
	{
		listener = new HttpListener ();
		foreach (string address in Hosts.Select (h => WWW.HostMap [h]).Distinct ())
			listener.Prefixes.Add ("http://" + address + "/");
		listener.Start ();
		Console.WriteLine ("[site on " + string.Join (", ", listener.Prefixes) + "]");
		HttpListener l = listener;
		Task.Run (() => Serve (l));
	}

	static void Stop ()
	{
		listener.Close ();
		listener = null;
		lock (Contacts) Contacts.Clear ();
		lock (Scores) Scores.Clear ();
		Console.WriteLine ("[site off]");
	}

	static async Task Serve (HttpListener l)
	{
		while (l.IsListening) {
			HttpListenerContext context;
			try { context = await l.GetContextAsync (); }
			catch (Exception) { return; }
			try { Answer (context); }
			catch (Exception e) { Console.WriteLine ("[site] " + e.Message); context.Response.StatusCode = 500; }
			context.Response.Close ();
		}
	}

	static void Answer (HttpListenerContext context)
	{
		HttpListenerRequest request = context.Request;
		string path = request.Url.AbsolutePath;
		var query = Fields (request.Url.Query.TrimStart ('?'));
		int status = 200;
		string text;
		switch (path) {
		case "/contact.php":
			var form = Fields (new StreamReader (request.InputStream).ReadToEnd ());
			lock (Contacts) Contacts.Add (form);
			Console.WriteLine ("[site] contact.php: " + string.Join (", ", form.Select (f => f.Key + "=" + f.Value)));
			text = "OK";
			break;
		case "/unity_test/addscore.php":
			string name = query.GetValueOrDefault ("name", ""), score = query.GetValueOrDefault ("score", "");
			if (!int.TryParse (score, out int points) || query.GetValueOrDefault ("hash") != Md5 (name + score + SecretKey)) {
				status = 403;
				text = "Bad score or hash";
				break;
			}
			lock (Scores) Scores.Add (new KeyValuePair<string, int> (name, points));
			Console.WriteLine ("[site] addscore.php: " + name + " " + points);
			text = "";
			break;
		case "/unity_test/displayscores.php":
			lock (Scores) text = string.Concat (Scores.OrderByDescending (s => s.Value).Select (s => s.Value + "\t" + s.Key + "\n"));
			break;
		default:
			string file = Path.Combine (AppContext.BaseDirectory, "site", path.TrimStart ('/'));
			if (request.HttpMethod == "GET" && File.Exists (file)) text = File.ReadAllText (file);
			else { status = 404; text = "Not found"; }
			break;
		}
		byte[] body = Encoding.UTF8.GetBytes (text);
		context.Response.StatusCode = status;
		context.Response.ContentType = "text/plain; charset=utf-8";
		context.Response.OutputStream.Write (body, 0, body.Length);
	}

	static Dictionary<string, string> Fields (string encoded)
	{
		var fields = new Dictionary<string, string> ();
		foreach (string pair in encoded.Split (new [] { '&' }, StringSplitOptions.RemoveEmptyEntries)) {
			string[] kv = pair.Split (new [] { '=' }, 2);
			fields [WWW.UnEscapeURL (kv [0])] = kv.Length > 1 ? WWW.UnEscapeURL (kv [1]) : "";
		}
		return fields;
	}

	static string Md5 (string s)
	{
		return Convert.ToHexString (MD5.HashData (Encoding.UTF8.GetBytes (s))).ToLowerInvariant ();
	}
}
