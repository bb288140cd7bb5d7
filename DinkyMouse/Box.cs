/*
 * Holds a box sprite quad from sprite-sheet cell row 1, column 2 and the shared unit square. Draw
 * sets premultiplied-alpha blending and then hands everything to GLHelper. Textures starts null.
 */
using OpenTK.Graphics.ES11;

namespace DinkyMouse
{
	public class Box
	{
		public int[] Textures = null;
		private int TextureNumber = 0;
		
		private float[] vertices;
		private float[] texture;
		private byte[] indices;
        
		public Box (int textureNumber, float pixel)
		{
			//Identify sprite in sprites
			TextureNumber = textureNumber;
			texture = Coordinates.GetFromArray(1, 2, pixel);
			vertices = Coordinates.GetVertices();
			indices = Coordinates.GetIndices();
		}

		//Graphics
		public void DrawTexture (GameArea gameArea)
		{
			GLHelper.DrawBoxesPolygonTexture(Textures, TextureNumber, vertices, texture, indices, gameArea);
		}

		public void Draw (GameArea gameArea)
		{
			GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
			DrawTexture(gameArea);
		}
	}
}
