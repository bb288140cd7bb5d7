// Stand-in for Android.Graphics' Bitmap and BitmapFactory: every drawable decodes to a blank 1024×1024 placeholder bitmap (no pixels are kept).
using Android.Content.Res;

namespace Android.Graphics
{
	public sealed partial class Bitmap : Java.Lang.Object
	{
		public enum Config
		{
			Argb4444,
		}

		internal Bitmap (int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; private set; }

		public int Height { get; private set; }

		public void Recycle ()
		{
		}
	}

	public static partial class BitmapFactory
	{
		public partial class Options : Java.Lang.Object
		{
			public bool InScaled { get; set; }

			public bool InDither { get; set; }

			public bool InPurgeable { get; set; }

			public bool InInputShareable { get; set; }

			public byte[] InTempStorage { get; set; }

			public Bitmap.Config InPreferredConfig { get; set; }
		}

		public static Bitmap DecodeResource (Resources res, int id, Options opts)
		{
			// The resources, id and options are ignored; Android decodes the drawable and honors
			// the options.
			return new Bitmap (1024, 1024);
		}
	}
}
