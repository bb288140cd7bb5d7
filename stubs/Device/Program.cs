// The console "device"'s entry point: `Device [--data DIR]`, one command a line on standard input, `#` starts a comment.
using System;

namespace AndroidDevice
{
	public static class Program
	{
		public static int Main (string[] args)
		{
			string data = "data";
			for (int i = 0; i < args.Length; i++) {
				if (args [i] == "--data" && i + 1 < args.Length)
					data = args [++i];
			}
			Device device = new Device (data);
			Console.Write (device.Execute (""));
			string line;
			while (!device.HasQuit && (line = Console.ReadLine ()) != null) {
				line = line.Trim ();
				if (line.Length == 0 || line.StartsWith ("#"))
					continue;
				Console.WriteLine ("> " + line);
				Console.Write (device.Execute (line));
			}
			return 0;
		}
	}
}
