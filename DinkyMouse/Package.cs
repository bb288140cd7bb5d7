/*
 * Describes a numbered group of levels with enabled and free flags; the constructor starts Levels
 * as an empty list.
 */
using System.Collections.Generic;

namespace DinkyMouse
{
	public class Package
	{
		public Package()
		{
			Levels = new List<Level> ();
		}
		public string Name { get; set; }
		public string Description { get; set; }
		public int Number { get; set; }
		public bool Enabled { get; set; }
		public bool Free { get; set; }
		public List<Level> Levels {get;set;}
	}
}
