/*
 * Draws one textured quad using texture-sheet cell (1, 4) from Coordinates.GetFromArray and the
 * shared vertex and index arrays. Draw switches to premultiplied-alpha blending, then hands
 * everything to GLHelper.
 */
using OpenTK.Graphics.ES11;

namespace DinkyMouse
{
	public class BoxSlide
	{
		/// <summary>
		/// Not set by the constructor; callers must assign it before Draw, since it goes straight
		/// to GLHelper.
		/// </summary>
		public int[] Textures;
		private int TextureNumber;
		private float[] vertices;
		private float[] texture;
		private byte[] indices;
		
		public BoxSlide (int textureNumber, float pixel)
		{
			TextureNumber = textureNumber;

			texture = Coordinates.GetFromArray(1, 4, pixel);
			
			vertices = Coordinates.GetVertices();			
			indices = Coordinates.GetIndices ();
		}
		
		public void DrawTexture(GameArea gameArea)
		{
			GLHelper.DrawBoxSlidesPolygonTexture(
				Textures, TextureNumber, vertices, texture, indices, gameArea);
		}
		
		public void Draw(GameArea gameArea)
		{
			GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
		
			DrawTexture(gameArea);
		}	
	}
}
