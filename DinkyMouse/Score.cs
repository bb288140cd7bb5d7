/*
 * One row of a score table: rank, nick, level, total time, and whether the row belongs to the
 * current user. The constructor only copies its arguments.
 */
using System;

namespace DinkyMouse
{
	public class Score
	{
		public int Position { get; set; }
		public string Nick { get; set; }
		public int Level { get; set; }
		public int TotalTime { get; set; }
		public bool CurrentUser { get; set; }

		public Score (int position, string nick, int level, int totalTime, bool currentUser)
		{
			Position = position;
			Nick = nick;
			Level = level;
			TotalTime = totalTime;
			CurrentUser = currentUser;
		}
	}
}
