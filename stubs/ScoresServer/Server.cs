// Stand-in for the game's scores and accounts web site: an HTTP server on 127.0.0.1 that keeps accounts and level times in a JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace ScoresServer
{
	public class Player
	{
		public int Id { get; set; }
		public string Nick { get; set; }
		public string Email { get; set; }
		public int TopLevel { get; set; }
		public int TotalTime { get; set; }
		// level number -> best seconds
		public Dictionary<int, int> Times { get; set; } = new Dictionary<int, int> ();
	}

	public class Server
	{
		public const int DefaultPort = 8642;
		public const int HallOfFameSize = 10;

		public int Port { get; private set; }
		private readonly string dataFile;
		private List<Player> players = new List<Player> ();
		private HttpListener listener;
		private Thread thread;
		private readonly object sync = new object ();

		public Server (int port, string dataDir)
		{
			Port = port;
			Directory.CreateDirectory (dataDir);
			dataFile = Path.Combine (dataDir, "players.json");
			if (File.Exists (dataFile)) {
				players = JsonSerializer.Deserialize<List<Player>> (File.ReadAllText (dataFile));
			}
		}

		public void Start ()
		{
			listener = new HttpListener ();
			listener.Prefixes.Add ("http://127.0.0.1:" + Port + "/");
			listener.Start ();
			thread = new Thread (Listen) { IsBackground = true };
			thread.Start ();
		}

		public void Stop ()
		{
			listener.Close ();
			thread.Join ();
		}

		private void Listen ()
		{
			while (true) {
				HttpListenerContext context;
				try {
					context = listener.GetContext ();
				} catch (Exception) {
					return;
				}
				string body = new StreamReader (context.Request.InputStream, Encoding.UTF8).ReadToEnd ();
				string answer;
				lock (sync) {
					answer = Answer (ParseForm (context.Request.Url.Query.TrimStart ('?') + "&" + body));
				}
				byte[] bytes = Encoding.UTF8.GetBytes (answer);
				context.Response.ContentType = "text/plain; charset=utf-8";
				context.Response.OutputStream.Write (bytes, 0, bytes.Length);
				context.Response.Close ();
			}
		}

		private static Dictionary<string, string> ParseForm (string form)
		{
			Dictionary<string, string> values = new Dictionary<string, string> ();
			foreach (string pair in form.Split ('&', StringSplitOptions.RemoveEmptyEntries)) {
				int i = pair.IndexOf ('=');
				if (i > 0) {
					values [Uri.UnescapeDataString (pair.Substring (0, i).Replace ('+', ' '))] = Uri.UnescapeDataString (pair.Substring (i + 1).Replace ('+', ' '));
				}
			}
			return values;
		}

		private static string Get (Dictionary<string, string> values, string key)
		{
			string value;
			return values.TryGetValue (key, out value) ? value.Trim () : "";
		}

		private static int GetInt (Dictionary<string, string> values, string key)
		{
			int value;
			int.TryParse (Get (values, key), out value);
			return value;
		}

		// request: 0 account create, 1 account update, 2 scores refresh (the app's GC.request* kinds)
		private string Answer (Dictionary<string, string> values)
		{
			switch (Get (values, "request")) {
			case "0":
				return SaveAccount (null, Get (values, "nick"), Get (values, "email"));
			case "1":
				Player player = players.Find (p => p.Id == GetInt (values, "id"));
				return player == null ? "ERROR\nunknown_account" : SaveAccount (player, Get (values, "nick"), Get (values, "email"));
			case "2":
				return RefreshScores (values);
			}
			return "ERROR\nunknown_request";
		}

		private string SaveAccount (Player player, string nick, string email)
		{
			if (nick == "" || email == "") {
				return "ERROR\nempty_nick_or_email";
			}
			if (players.Any (p => p != player && string.Equals (p.Nick, nick, StringComparison.OrdinalIgnoreCase))) {
				return "ERROR\nduplicate_nick";
			}
			if (players.Any (p => p != player && string.Equals (p.Email, email, StringComparison.OrdinalIgnoreCase))) {
				return "ERROR\nduplicate_email";
			}
			if (player == null) {
				player = new Player { Id = players.Count == 0 ? 1 : players.Max (p => p.Id) + 1 };
				players.Add (player);
			}
			player.Nick = nick;
			player.Email = email;
			Save ();
			return "OK\n" + player.Id;
		}

		// player_scores: pkg#level#userSecs#worldSecs joined by ^
		// answer: OK, world records level#secs#..., the player's position, hall of fame pos#nick#level#secs joined by ^
		private string RefreshScores (Dictionary<string, string> values)
		{
			Player player = players.Find (p => p.Id == GetInt (values, "id"));
			if (player != null) {
				player.TopLevel = GetInt (values, "top_level");
				player.TotalTime = GetInt (values, "total_time");
				foreach (string entry in Get (values, "player_scores").Split ('^', StringSplitOptions.RemoveEmptyEntries)) {
					string[] fields = entry.Split ('#');
					int level, secs, best;
					if (fields.Length == 4 && int.TryParse (fields [1], out level) && int.TryParse (fields [2], out secs) && secs > 0
					    && (!player.Times.TryGetValue (level, out best) || secs < best)) {
						player.Times [level] = secs;
					}
				}
				Save ();
			}

			string records = string.Join ("#", players.SelectMany (p => p.Times).GroupBy (t => t.Key).OrderBy (g => g.Key)
				.Select (g => g.Key + "#" + g.Min (t => t.Value)));
			List<Player> ranking = players.Where (p => p.TopLevel > 0).OrderByDescending (p => p.TopLevel).ThenBy (p => p.TotalTime).ThenBy (p => p.Id).ToList ();
			int position = player == null ? 0 : ranking.IndexOf (player) + 1;
			string hallOfFame = string.Join ("^", ranking.Take (HallOfFameSize).Select ((p, i) => (i + 1) + "#" + p.Nick + "#" + p.TopLevel + "#" + p.TotalTime));
			return "OK\n" + records + "\n" + position + "\n" + hallOfFame;
		}

		private void Save ()
		{
			File.WriteAllText (dataFile, JsonSerializer.Serialize (players));
		}
	}
}
