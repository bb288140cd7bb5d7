/*
 * Draws a key on the shared quad, using row 1, column 9 from Coordinates.GetFromArray. Draw sets
 * blending, then DrawTexture hands everything to GLHelper, including the Textures array, which is
 * not set in this class.
 */
using OpenTK.Graphics.ES11;
using Android.App;
using Android.Content;

namespace DinkyMouse
{
    public class Key
    {
        public int[] Textures;
        int TextureNumber;
        float[] vertices;
        float[] texture;
        byte[] indices;

        public Key(int textureNumber, float pixel)
        {
            TextureNumber = textureNumber; 
            texture = Coordinates.GetFromArray(1, 9, pixel);
            vertices = Coordinates.GetVertices();
            indices = Coordinates.GetIndices();
        }

        public void DrawTexture(GameArea gameArea)
        {
            GLHelper.DrawKeysPolygonTexture(Textures, TextureNumber, vertices, texture, indices, gameArea); 
        }

        public void Draw(GameArea gameArea)
        {
            GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
            DrawTexture(gameArea);
        }

    }
}
