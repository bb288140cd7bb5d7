/*
 * Mutable float X/Y point; Square stores its corners as these.
 */
namespace DinkyMouse
{
	public class Point
	{
		public float X 
		{ 
			get;
			set;
		}

		public float Y 
		{ 
			get;
			set;
		}
        
		public Point(float x, float y)
		{
			X = x;
			Y = y;
		}
	}
}
