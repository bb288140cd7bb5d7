/*
 * Holds one level's state and two record times, and turns either record into display text through
 * Clock.GetTime.
 */
namespace DinkyMouse
{
	public class Level
	{
		public Level ()
		{
		}
		public int UserRecord { get; set; }
		public int WorldRecord { get; set; }
		public int Package { get; set; }
		public string Name { get; set; }
		public int Number { get; set; }
		public bool Done { get; set; }
		public bool Enabled { get; set; }
		public bool Free { get; set; }

		/// <summary>
		/// Reads WorldRecord when user is false and UserRecord otherwise; the two public getters
		/// only fix that flag.
		/// </summary>
		private string GetRecord(bool user)
		{
			if (!user) {
				return Clock.GetTime (WorldRecord);
			} else {
				return Clock.GetTime (UserRecord);
			}
		}

		public string GetUserRecord()
		{
			return GetRecord (true);
		}

		public string GetWorldRecord()
		{
			return GetRecord (false);
		}

	}
}
