/*
 * Draws a background as a unit quad and scrolls it by moving the texture matrix rather than the
 * geometry. Each Draw call recomputes the scroll offset from the GameArea before drawing. It also
 * leaves the texture matrix reset and the modelview stack as it found it. Textures is not set by
 * the constructor, so it must be assigned before drawing.
 */
using OpenTK.Graphics.ES11;

namespace DinkyMouse
{
    public class Background
    {
        public float BGScrollX{get;set;}
        public float BGScrollY{get;set;}
        public float BGSpeedX{get;set;}
        public float BGSpeedY{get;set;}
        /// <summary>
        /// Index into Textures selecting which texture this background draws.
        /// </summary>
        private int TextureNumber;
        public int[] Textures;

        /// <summary>
        /// Unit square corners, drawn as two triangles through indices.
        /// </summary>
        private float[] vertices = new float[] { 0, 0, 0,
                                                    1, 0, 0,
                                                    1, 1, 0,
                                                    0, 1, 0};

        private float[] texture = new float[] { 0, 0,
                                                1, 0,
                                                1, 1,
                                                0, 1};

        private byte[] indices = new byte[] { 0, 1, 2,
                                             0, 2, 3};

        public Background (float bgScrollX, float bgScrollY, float bgSpeedX, float bgSpeedY, int textureNumber)
        {
            BGScrollX = bgScrollX;
            BGScrollY = bgScrollY;
            BGSpeedX = bgSpeedX;
            BGSpeedY = bgSpeedY;
            TextureNumber = textureNumber;
        }

        /// <summary>
        /// The offset is reassigned from the area on every call, so the speed adds a fixed shift
        /// rather than accumulating over frames.
        /// </summary>
        public void UpdateScrollPosition(GameArea area)
        {
            BGScrollX = -area.DiffX;
            BGScrollY = area.DiffY;

            if (BGSpeedX > 0)
            {
                BGScrollX += BGSpeedX;
                if (BGScrollX == float.MaxValue)
                {
                    BGScrollX = 0;
                }
            }
            if (BGSpeedY > 0)
            {
                BGScrollY += BGSpeedY;
                if (BGScrollY == float.MaxValue)
                {
                    BGScrollY = 0;
                }
            }
        }

        public void DrawTexture()
        {
            GLHelper.DrawTrianglesTexture(Textures, TextureNumber, vertices, texture, indices, 0, 0);
        }

        public void Draw(GameArea area)
        {
            GL.MatrixMode(All.Modelview);
            GL.LoadIdentity();
            GL.PushMatrix();
            GL.Scale(1,1, 1);
            GL.Translate(0, 0, 0);
            // Translating the texture matrix shifts which texture coordinates are sampled,
            // scrolling the image inside a stationary quad.
            GL.MatrixMode(All.Texture);
            GL.LoadIdentity();

            UpdateScrollPosition(area);
            GL.Translate(BGScrollX, BGScrollY, 0);

            DrawTexture();
            // Resetting the texture matrix here stops the scroll from affecting later textured
            // draws.
            GL.LoadIdentity();
            GL.MatrixMode(All.Modelview);
            GL.PopMatrix();
        }

    }
}
