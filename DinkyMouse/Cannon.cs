/*
 * Draws a cannon with four orientation textures, taken from four consecutive columns of one row
 * through Coordinates.GetFromArray, plus a spinning variant that uses all four. The constructor
 * fixes the shared quad vertices, the indices and the texture sets. Draw sets blending and then
 * runs a DrawTexture pass for each of the five direction values. Each pass forwards its direction
 * to GLHelper. Textures is not set in this class and is passed as is to every GLHelper call.
 */
using OpenTK.Graphics.ES11;
using Android.App;
using Android.Content;

namespace DinkyMouse
{
    public class Cannon
    {
        public int[] Textures;
        public int TextureNumber;
        float[] vertices;
        float[] texture1, texture2, texture3, texture4;
        byte[] indices;
        bool hasShots;

        /// <summary>
        /// texture1 to texture4 come from columns col to col+3 of the given row. For example, row 3
        /// and col 0 give cells (3,0), (3,1), (3,2) and (3,3). withShots only selects which
        /// GLHelper routine is used later.
        /// </summary>
        public Cannon(int textureNumber, int row, int col, bool withShots, float pixel)
        {
            TextureNumber = textureNumber;
            vertices = Coordinates.GetVertices();
            indices = Coordinates.GetIndices();

            texture1 = Coordinates.GetFromArray(row, col, pixel);
            texture2 = Coordinates.GetFromArray(row, col + 1, pixel);
            texture3 = Coordinates.GetFromArray(row, col + 2, pixel);
            texture4 = Coordinates.GetFromArray(row, col + 3, pixel);

            hasShots = withShots;
        }

        /// <summary>
        /// LEFT uses texture1, RIGHT uses texture2, DOWN uses texture3 and UP uses texture4. SPIN
        /// passes all four sets to the rotating routine, but only when the cannon has shots, so a
        /// cannon without shots draws nothing for SPIN. Any other value draws nothing.
        /// </summary>
        public void DrawTexture(GameArea gameArea, int ActionDirection)
        {
            switch (ActionDirection)
            {
                case Coordinates.DIRECTION_UP:
                    if (hasShots) GLHelper.DrawCannonsWithShotsPolygonTexture(Textures, TextureNumber, vertices, texture4, indices, gameArea, ActionDirection);
                    else GLHelper.DrawCannonsPolygonTexture(Textures, TextureNumber, vertices, texture4, indices, gameArea, ActionDirection);
                    break;
                case Coordinates.DIRECTION_DOWN:
                    if (hasShots) GLHelper.DrawCannonsWithShotsPolygonTexture(Textures, TextureNumber, vertices, texture3, indices, gameArea, ActionDirection);
                    else GLHelper.DrawCannonsPolygonTexture(Textures, TextureNumber, vertices, texture3, indices, gameArea, ActionDirection);
                    break;
                case Coordinates.DIRECTION_RIGHT:
                    if (hasShots) GLHelper.DrawCannonsWithShotsPolygonTexture(Textures, TextureNumber, vertices, texture2, indices, gameArea, ActionDirection);
                    else GLHelper.DrawCannonsPolygonTexture(Textures, TextureNumber, vertices, texture2, indices, gameArea, ActionDirection);
                    break;
                case Coordinates.DIRECTION_LEFT:
                    if (hasShots) GLHelper.DrawCannonsWithShotsPolygonTexture(Textures, TextureNumber, vertices, texture1, indices, gameArea, ActionDirection);
                    else GLHelper.DrawCannonsPolygonTexture(Textures, TextureNumber, vertices, texture1, indices, gameArea, ActionDirection);
                    break;
                case Coordinates.DIRECTION_SPIN:
                    if (hasShots) GLHelper.DrawRotateCannonsWithShotsPolygonTexture(Textures, TextureNumber, vertices, texture1, texture2, texture3, texture4, indices, gameArea, ActionDirection);
                    break;
                default:
                    break;
            }            
        }

        /// <summary>
        /// Blend mode is set once, with source colour added unscaled over one minus source alpha.
        /// All five passes then run in this fixed order.
        /// </summary>
        public void Draw(GameArea gameArea)
        {
            GL.BlendFunc(All.One, All.OneMinusSrcAlpha);

            DrawTexture(gameArea, Coordinates.DIRECTION_LEFT);

            DrawTexture(gameArea, Coordinates.DIRECTION_RIGHT);
            DrawTexture(gameArea, Coordinates.DIRECTION_UP);
            DrawTexture(gameArea, Coordinates.DIRECTION_DOWN);
            DrawTexture(gameArea, Coordinates.DIRECTION_SPIN);
        }
    }
}
