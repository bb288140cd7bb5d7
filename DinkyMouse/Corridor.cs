/*
 * Draws every wall cell of the game area with one texture, giving each wall one of seventeen
 * texture-coordinate sets built in the constructor from a pixel size. The constructor fills the
 * coordinate list and fetches the mesh once. Draw sets the blend mode and hands everything to
 * GLHelper.DrawWallPolygonTexture. The public Textures array is never set here and must be
 * assigned by the caller before Draw, because drawing indexes it with the 1-based TextureNumber.
 */
using System.Collections.Generic;
using OpenTK.Graphics;
using OpenTK.Graphics.ES11;

namespace DinkyMouse
{
    public class Corridor
    {
        /// <summary>
        /// GL texture names, read at index TextureNumber - 1 when drawing.
        /// </summary>
        public  int[] Textures;
        int TextureNumber;
        float[] vertices;
        List<float[]> textures;
        byte[] indices;

        public Corridor(int textureNumber, float pixel) {
            TextureNumber = textureNumber;
            
            // Order matters: DrawWallPolygonTexture maps wall letters A to R onto positions 0 to
            // 16 of this list, so it must keep seventeen entries.
            textures = new List<float[]>{
                Coordinates.GetFromArray(1, 1, pixel),
	            Coordinates.GetFromArray(1, 3, pixel),
	            Coordinates.GetFromArray(1, 5, pixel),
                Coordinates.GetFromArray(2, 2, pixel),
	            Coordinates.GetFromArray(2, 4, pixel),
	            Coordinates.GetFromArray(2, 6, pixel),
	            Coordinates.GetFromArray(3, 1, pixel),
	            Coordinates.GetFromArray(3, 3, pixel),
	            Coordinates.GetFromArray(3, 5, pixel),
	            Coordinates.GetFromArray(4, 2, pixel),
	            Coordinates.GetFromArray(4, 4, pixel),
	            Coordinates.GetFromArray(4, 6, pixel),
	            Coordinates.GetFromArray(5, 1, pixel),
	            Coordinates.GetFromArray(5, 3, pixel),
	            Coordinates.GetFromArray(5, 5, pixel),
	            Coordinates.GetFromArray(6, 2, pixel),
	            Coordinates.GetFromArray(6, 4, pixel)
            };
            vertices = Coordinates.GetVertices();
            indices = Coordinates.GetIndices();       
        }

        public void DrawTexture(GameArea gameArea) {
            GLHelper.DrawWallPolygonTexture(Textures, TextureNumber, vertices, textures, indices, gameArea);
        }

        public void Draw(GameArea gameArea) { 
            // Source colour is added unscaled over the destination weighted by one minus source
            // alpha (premultiplied-alpha blending); the blend state stays set after this call.
            GL.BlendFunc(All.One, All.OneMinusSrcAlpha);
            DrawTexture(gameArea);
        }       
    }
}
