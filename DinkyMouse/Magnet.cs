/*
 * Prepares the texture coordinates for an animated magnet and passes them, with the view and hero,
 * to GLHelper for drawing. Textures must be assigned before Draw.
 */
using System.Collections.Generic;
using OpenTK.Graphics.ES11;

namespace DinkyMouse
{
	public class Magnet
	{
		public int TextureNumber;
		public int[]  Textures;
		private float[] vertices;
		private List<float[]> textures;
		private byte[] indices;
		
		public Magnet(int textureNumber, int row, int col, int animCount, float pixel)
		{
			TextureNumber = textureNumber;
			
			vertices = Coordinates.GetVertices();			
			indices = Coordinates.GetIndices ();
			
			textures = new List<float[]>();
			// Collects two sheet rows starting at (row, col), three columns at a time while c < 2
			// * animCount, row by row; e.g. animCount 3 gives c = 0 and 3, so columns col to col +
			// 5 on each row, 12 coordinate sets in all.
			for(int r = 0; r < 2; r++)
			{
				for(int c = 0; c < 2*animCount; c+=3)
				{
					float[] texture1 = Coordinates.GetFromArray(row + r, col + c, pixel);
					float[] texture2 = Coordinates.GetFromArray(row + r, col + c + 1, pixel);
					float[] texture3 = Coordinates.GetFromArray(row + r, col + c + 2, pixel);
					textures.Add(texture1);
					textures.Add(texture2);
					textures.Add(texture3);
				}
			}
		}
		
		public void DrawTexture(GameArea gameArea, GameView view, Hero hero)
		{
			GLHelper.DrawMagnetTexture(Textures, TextureNumber, vertices, textures, indices, gameArea, view, hero);
		}
		
		public void Draw(GameArea gameArea, GameView view, Hero hero)
		{
			GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
		
			DrawTexture(gameArea, view, hero);
		}
	}
}
