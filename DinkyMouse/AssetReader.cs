/*
 * Reads level data from the app's Android assets. Each name under "Levels" is split on '-', and
 * its package and level fields pick out a level file. GetPackages reads packages from
 * "Levels/Packages.ini", then adds one Level for each matching asset name. Numeric fields go
 * through Numbers.GetInt, so a non-numeric field reads as 0.
 */
using System.IO;
using Android.Content.Res;
using System.Collections.Generic;
using Android.Content;
using System;

namespace DinkyMouse
{
	public class AssetReader
	{
		private AssetReader() { }

		/// <summary>
		/// Returns the first name with exactly FileNameDataLength fields whose second and third
		/// fields equal package and level. For example, "2" and "5" in those slots match package 2,
		/// level 5. Returns an empty string when no name matches.
		/// </summary>
		public static string GetLevelFileName(Context context, int package, int level)
		{
			string[] names = context.Assets.List("Levels");
			foreach (string name in names)
			{
				string[] fields = name.Split('-');
				if (fields.Length == FileNameDataLength && Numbers.GetInt(fields[1]) == package && Numbers.GetInt(fields[2]) == level)
				{
					return name;
				}
			}
			return "";
		}

		public static string[] GetLevel(Context context, int package, int level)
		{
			// With no matching file the path is just "Levels/", and that path is what Assets.Open
			// receives.
			string fileName = "Levels/" + GetLevelFileName(context, package, level);
			string content = string.Empty;
			using (Stream stream = context.Assets.Open(fileName))
			{
				using (StreamReader reader = new StreamReader(stream))
				{
					content = reader.ReadToEnd();
				}
			}
			// The file is one comma-separated list; an empty file gives null instead of an array.
			if (content != string.Empty)
			{
				return content.Split(',');
			}
			return null;
		}
		
		public static List<Package> GetPackages(Context context, MouseApp app)
		{
			List<Package> packages = new List<Package>();
			using (Stream stream = context.Assets.Open("Levels/Packages.ini"))
			{
				using (StreamReader reader = new StreamReader(stream))
				{
					while (reader.Peek() >= 0)
					{
						string line = reader.ReadLine();
						string[] fields = line.Split('-');
						// Lines with any other field count are skipped. The fields are number,
						// name, and "F" for a free package.
						if (fields.Length == PackageDataLength)
						{
							Package package = new Package();
							package.Number = Numbers.GetInt(fields[0]);
							package.Name = fields[1];
							package.Free = fields[2] == "F";
							package.Enabled = false;
							if (app != null)
							{                               
								if (app.UnlockAll || app.UnlockAllBonus)
								{
									package.Enabled = true;
								}
							}

							// Custom, when app is loading:
							if (package.Number > 0 && packages.Find(p => p.Number == package.Number) == null)
							{
								// Reached only for a positive number not yet in the list, so a
								// duplicate keeps the first line read. Package 1 is then enabled
								// whatever the unlock flags.
								if (package.Number == 1)
									package.Enabled = true;
								packages.Add(package);
							}
						}
					}
				}
			}
			
			string[] fileNames = context.Assets.List("Levels");
			foreach (string name in fileNames)
			{
				string[] fields = name.Split('-');
				if (fields.Length == FileNameDataLength)
				{
					Level level = new Level();
					level.Done = false;
					level.Package = Numbers.GetInt(fields[1]);
					level.Number = Numbers.GetInt(fields[2]);
					level.Free = fields[4] == "F";
					// Enabled for the first level of package 1, when the sixth field is "T", or
					// when the fifth field isn't "F".
					level.Enabled = level.Package == 1 && level.Number == 1 || fields[5] == "T" || !level.Free;
					if (app != null)
					{                               
						if (app.UnlockAll || app.UnlockAllBonus)
						{
							level.Enabled = true;
						}
					}
					level.Name = fields[3];

					// A level whose package isn't listed is dropped, as is a level number already
					// present in its package.
					Package package = packages.Find(p => p.Number == level.Package);
					if (package != null)
					{
						if (package.Levels.Find(l => l.Number == level.Number) == null)
						{
							if (package.Number == 1 && level.Number == 1)
								level.Enabled = true;
							package.Levels.Add(level);
						}
					}
				}
			}
			return packages;
		}
		
		private static int FileNameDataLength = 6;
		private static int PackageDataLength = 3;
	}
}
