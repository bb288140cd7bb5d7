/*
 * Holds the exit's grid cell and an enabled flag, and draws it at that cell with texture-sheet
 * cell (2, 9) while disabled or (2, 10) once enabled. RestartLevel disables it again and moves it
 * to the exit cell stored in the game area.
 */
using OpenTK.Graphics.ES11;

namespace DinkyMouse
{
	public class Exit
	{
		/// <summary>
		/// Not set by the constructor; it must be assigned before Draw.
		/// </summary>
		public int[]  Textures;
		private int TextureNumber;
		private float[] vertices;
		private float[] texture1;
		private float[] texture2;
		private byte[] indices;
		
		public bool Enable{ get; set; }
		public int Col { get; set; }
		public int Row { get; set; }
		
		public Exit (int textureNumber, int col, int row, float pixel)
		{
			 Enable = false;
			
			Col = col;
			Row = row;
			
			TextureNumber = textureNumber;

			texture1 = Coordinates.GetFromArray(2, 9, pixel);
			texture2 = Coordinates.GetFromArray(2, 10, pixel);
			
			vertices = Coordinates.GetVertices();
			
			indices = Coordinates.GetIndices ();
		}
		
		public void RestartLevel(GameArea gameArea)
		{
			 Enable = false;
			
			Col = gameArea.ExitCol;
			Row = gameArea.ExitRow;
		}
		
		public void DrawTexture(GameArea gameArea)
		{
			if(Enable == true)
			{
				GLHelper.DrawObjectAtPos(
					Textures, TextureNumber, vertices, texture2, indices, gameArea, Col, Row);
			}
			else
			{
				GLHelper.DrawObjectAtPos(
					Textures, TextureNumber, vertices, texture1, indices, gameArea, Col, Row);
			}
		}
		
		public void Draw(GameArea gameArea)
		{
			GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
		
			DrawTexture(gameArea);
		}
		
		public void SetEnable(bool condition)
		{
			Enable = condition;
		}
	}
}
