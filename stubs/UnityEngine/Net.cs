// Stand-in for UnityEngine.WWW and WWWForm: real HTTP through .NET. The setting WWW.HostMap (or the
// environment variable GAME_HOSTS="host=address,...") points a host that the code names at this machine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>> ();
		public void AddField (string fieldName, string value) { fields.Add (new KeyValuePair<string, string> (fieldName, value)); }
		public void AddField (string fieldName, int i) { AddField (fieldName, i.ToString ()); }
		public byte[] data { get { return new FormUrlEncodedContent (fields).ReadAsByteArrayAsync ().Result; } }
	}

	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };
		/// <summary>Host name to address ("localhost:8080"), filled from GAME_HOSTS at start.</summary>
		public static readonly Dictionary<string, string> HostMap = ParseHosts (Environment.GetEnvironmentVariable ("GAME_HOSTS"));
		readonly Task task;
		public string url { get; private set; }
		public string text { get; private set; } = "";
		public byte[] bytes { get; private set; } = new byte[0];
		public string error { get; private set; }
		/// <summary>The player's frames run faster than the clock, so the first look waits for the answer
		/// (at most the client's timeout), so isDone is never false: a request is done in the frame after the
		/// one that made it.</summary>
		public bool isDone { get { task.Wait (); return true; } }
		public float progress { get { return isDone ? 1f : 0f; } }

		static Dictionary<string, string> ParseHosts (string setting)
		{
			var map = new Dictionary<string, string> ();
			foreach (string pair in (setting ?? "").Split (new [] { ',' }, StringSplitOptions.RemoveEmptyEntries)) {
				string[] kv = pair.Split ('=');
				if (kv.Length == 2) map [kv [0].Trim ()] = kv [1].Trim ();
			}
			return map;
		}

		static string Mapped (string url)
		{
			if (!Uri.TryCreate (url, UriKind.Absolute, out Uri u) || !HostMap.TryGetValue (u.Host, out string to)) return url;
			return u.Scheme + "://" + to + u.PathAndQuery;
		}

		public WWW (string url) { this.url = url; task = Run (() => client.GetAsync (Mapped (url))); }
		public WWW (string url, WWWForm form)
		{
			this.url = url;
			task = Run (() => client.PostAsync (Mapped (url), new FormUrlEncodedContent (form.fields)));
		}

		async Task Run (Func<Task<HttpResponseMessage>> send)
		{
			try {
				HttpResponseMessage r = await send ().ConfigureAwait (false);
				bytes = await r.Content.ReadAsByteArrayAsync ().ConfigureAwait (false);
				text = System.Text.Encoding.UTF8.GetString (bytes);
				if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
			} catch (Exception e) {
				error = e.InnerException?.Message ?? e.Message;
			}
		}

		public static string EscapeURL (string s) { return Uri.EscapeDataString (s).Replace ("%20", "+"); }
		public static string UnEscapeURL (string s) { return Uri.UnescapeDataString (s.Replace ("+", " ")); }
	}
}
