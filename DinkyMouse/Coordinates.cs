/*
 * Builds the quad geometry shared by sprites, whose texture cells are step units wide, and maps
 * direction names to GC action codes.
 */
namespace DinkyMouse
{
	public class Coordinates
	{
		public static float step = 0.1f;
		public static float cannon_shot_step = 0.007f;
		public const int DIRECTION_LEFT = GC.actionLeft;
		public const int DIRECTION_DOWN = GC.actionDown;
		public const int DIRECTION_UP = GC.actionUp;
		public const int DIRECTION_RIGHT = GC.actionRight;
		public const int DIRECTION_SPIN = 7;
        
		private Coordinates() { }

		/// <summary>
		/// Row and col are 1-based. For row 1, col 10 and inset p, the corners are (0.9,0),
		/// (1.0-p,0), (1.0-p,0.1-p) and (0.9,0.1-p). The pixel inset trims the far edges so
		/// neighbouring cells aren't sampled.
		/// </summary>
		public static float[] GetFromArray(int row, int col, float pixel)
		{
			row--;
			col--;
			
			float[] texture = new float[8];
			texture[0] = col * step;
			texture[1] = row * step;
			texture[2] = ((col + 1) * step) - pixel;
			texture[3] = texture[1];
			texture[4] = texture[2];
			texture[5] = ((row + 1) * step) - pixel;
			texture[6] = texture[0];
			texture[7] = texture[5];
			return texture;
		}
		
		public static float[] GetVertices()
		{
			float[] vertices = new float[] { 0, 0, 0, 
				0.1f, 0, 0, 
				0.1f, 0.1f, 0, 
				0, 0.1f, 0 };
			
			return vertices;
		}
		
		public static byte[] GetIndices()
		{
			// Two triangles, 0-1-2 and 0-2-3, cover the square from GetVertices.
			byte[] indices = new byte[] { 0, 1, 2, 0, 2, 3};
			return indices;
		}
	}
}
