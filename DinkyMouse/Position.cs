/*
 * Grid cell given by column and row, with an Index that defaults to 0; GetExplosionArea returns
 * lists of these.
 */
namespace DinkyMouse
{
	public class Position
	{
		public int Index 
		{
			get;
			set;
		}

		public int Row
		{
			get;
			set;
		}

		public int Col
		{
			get;
			set;
		}

		public Position(int col, int row)
		{
			Col = col;
			Row = row;
			Index = 0;
		}

		public Position(int col, int row, int index) : this(col, row)
		{
			Index = index;
		}
	}
}
