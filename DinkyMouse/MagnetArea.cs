/*
 * Draws the magnet area as a textured quad whose transparency pulses while the game runs. The
 * constructor prepares the vertices, the indices and four texture-coordinate sets, one per
 * direction. It does not set Textures, which must be filled before Draw.
 */
using System.Collections.Generic;
using OpenTK.Graphics.ES11;

namespace DinkyMouse
{
	public class MagnetArea
	{
		public int TextureNumber;
		public int[]  Textures;
		private float[] vertices;
		private List<float[]> textures;
		private byte[] indices;
		private float alpha = 1f;
		private float alphaDiff = -0.05f;

		public MagnetArea(int textureNumber, float pixel)
		{
			TextureNumber = textureNumber;

			vertices = Coordinates.GetVertices();
			indices = Coordinates.GetIndices ();

			// right, down, left, up
			textures = new List<float[]>();
			for(int c = 0; c < 4; c++)
			{
				textures.Add(Coordinates.GetFromArray(4, 4 + c, pixel));
			}
		}

		public void DrawTexture(GameArea gameArea)
		{
			GLHelper.DrawMagnetAreaTexture(Textures, TextureNumber, vertices, textures, indices, gameArea);
		}

		public void Draw(GameArea gameArea, GameView view)
		{
			// Blending with One and OneMinusSrcAlpha treats the colours as premultiplied by alpha.
			GL.BlendFunc(All.One, All.OneMinusSrcAlpha);

			// The alpha step runs only while the game is not paused, so the pulse freezes during a
			// pause.
			if (!view.IsGamePaused())
			{
				GLHelper.AnimateAlphaStart(ref alpha, ref alphaDiff, 0.4f);
			}
			DrawTexture(gameArea);
			GLHelper.AnimateAlphaStop();
		}
	}
}
