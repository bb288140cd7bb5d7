// Starts the scores and accounts server stand-in: ScoresServer [--port N] [--data DIR]
using System;
using System.Threading;

namespace ScoresServer
{
	public class Program
	{
		public static void Main (string[] args)
		{
			int port = Server.DefaultPort;
			string dataDir = "server-data";
			for (int i = 0; i + 1 < args.Length; i += 2) {
				if (args [i] == "--port") {
					port = int.Parse (args [i + 1]);
				} else if (args [i] == "--data") {
					dataDir = args [i + 1];
				}
			}
			Server server = new Server (port, dataDir);
			server.Start ();
			Console.WriteLine ("Scores server listening on http://127.0.0.1:" + port + "/ (data in " + dataDir + ")");
			Thread.Sleep (Timeout.Infinite);
		}
	}
}
