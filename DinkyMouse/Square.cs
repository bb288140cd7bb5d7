/*
 * Four corners taken from two opposite points, in the order (x1,y1), (x1,y2), (x2,y2), (x2,y1)
 * around the edge.
 */
namespace DinkyMouse
{
	public class Square
	{
		public Point[] points
		{
			get;
			set;
		}

		public Square (float x1, float y1, float x2, float y2)
		{
			points = new Point[4];
			points[0] = new Point(x1, y1); //0 - left
			points[1] = new Point(x1, y2);
			points[2] = new Point(x2, y2);
			points[3] = new Point(x2, y1);
		}

	}
}
