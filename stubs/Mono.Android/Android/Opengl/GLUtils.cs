// Stand-in for Android.Opengl.GLUtils: uploads nothing, as the GL stand-in draws nothing.
using Android.Graphics;

namespace Android.Opengl
{
	public static partial class GLUtils
	{
		public static void TexImage2D (int target, int level, Bitmap bitmap, int border)
		{
		}
	}
}
