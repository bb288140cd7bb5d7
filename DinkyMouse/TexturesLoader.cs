/*
 * Creates a fixed set of GL texture names and uploads Android bitmaps into them, either decoded
 * from a resource id or taken from a ready bitmap, each under a 1-based texture number. The
 * constructor needs a current GL context. Each LoadTexture call binds the chosen texture, sets its
 * filtering and wrap mode and uploads mip level 0. Both overloads return the shared name array,
 * which draw code indexes with the same numbers.
 */
using Android.Opengl;
using Android.Graphics;
using OpenTK.Graphics.ES11;
using Android.Content;
using OpenTK;
using Android.Util;
using Java.Nio;

namespace DinkyMouse
{
    public class TexturesLoader
    {
        /// <summary>
        /// GL texture names, indexed by textureNumber - 1.
        /// </summary>
        private int[] textures;

        public TexturesLoader(int texturesCount) {
            this.textures = new int[texturesCount];
            GL.GenTextures(texturesCount, textures);
        }

        /// <summary>
        /// InScaled off keeps resource pixels at their stored size unless LoadTexture overrides it;
        /// Argb4444 stores 16 bits per pixel, half of Argb8888; the 32 KB array is scratch space
        /// for the decoder.
        /// </summary>
        public Android.Graphics.BitmapFactory.Options getBitmapOptions() {
            var options = new Android.Graphics.BitmapFactory.Options();
            options.InScaled = false;
            options.InDither = false;
            options.InPurgeable = true;
            options.InInputShareable = true;
            options.InTempStorage = new byte[32 * 1024];
            options.InPreferredConfig = Android.Graphics.Bitmap.Config.Argb4444;
            return options;
        }

        public int[] LoadTexture(Context context, int resourceId, int textureNumber, bool inScaled, All wrap) { 
            Android.Graphics.BitmapFactory.Options opts = getBitmapOptions();
            opts.InScaled = inScaled;
            // The bitmap is recycled right after the upload, since GL keeps its own copy; the
            // using block then disposes the wrapper.
            using (Bitmap bitmap = BitmapFactory.DecodeResource(context.Resources, resourceId, opts)) {
                GL.BindTexture(All.Texture2D, textures[textureNumber - 1]);
                // magnify filter and minify filter
                GL.TexParameterx(All.Texture2D, All.TextureMinFilter, (int)All.Nearest);
                // Nearest when shrinking, linear when enlarging; no mipmaps are built, so only
                // level 0 exists.
                GL.TexParameterx(All.Texture2D, All.TextureMagFilter, (int)All.Linear);
                // wrap mode in S and T
                GL.TexParameterx(All.Texture2D, All.TextureWrapS, (int)wrap);
                GL.TexParameterx(All.Texture2D, All.TextureWrapT, (int)wrap);

                GLUtils.TexImage2D((int)All.Texture2D, 0, bitmap, 0);
                bitmap.Recycle();
            }           
            return textures;          
        }

        /// <summary>
        /// Same setup and upload for a bitmap the caller owns; it is not recycled here, so
        /// releasing it is left to the caller.
        /// </summary>
        public int[] LoadTexture(Bitmap bitmap, int textureNumber, All wrap){
            GL.BindTexture(All.Texture2D, textures[textureNumber - 1]);
            // magnify filter and minify filter
            GL.TexParameterx(All.Texture2D, All.TextureMinFilter, (int)All.Nearest);
            GL.TexParameterx(All.Texture2D, All.TextureMagFilter, (int)All.Linear);
            // wrap mode in S and T
            GL.TexParameterx(All.Texture2D, All.TextureWrapS, (int)wrap);
            GL.TexParameterx(All.Texture2D, All.TextureWrapT, (int)wrap);

            GLUtils.TexImage2D((int)All.Texture2D, 0, bitmap, 0);

            return textures;
        }

    }
}
