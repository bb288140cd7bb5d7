/*
 * Derives the sizes of the game grid from the display. The longer side is used as the width and
 * the shorter side as the height, minus the ad margin when ads are shown. The height is split into
 * 10 rows. For a 1920x1080 display with an 80-pixel margin this gives a height of 1000, CellSize
 * 100 and VisibleColCount 19.2. Pixel is one texel of a 1024-wide texture.
 */
using System;
using Android.Util;
using Android.Views;

namespace DinkyMouse
{
	public class GameResolution
	{
		public static float VISIBLE_ROW_COUNT = 10f;
		public static float TEXTURE_SIZE = 1024f;

		public float DisplayWidth { get; set; }
		public float DisplayHeight { get; set; }
		public float CellSize { get; set; }
		public float VisibleColCount { get; set; }
		public float VisibleRowCount { get; set; }
		public float SpriteSize { get; set; }
		public float Pixel { get; set; }

		public GameResolution (GameActivity activity, Display display, bool showAds)
		{
			DisplayMetrics metrics = new DisplayMetrics ();
			display.GetMetrics (metrics);

			// Taking the max and min makes the result the same whichever orientation the metrics
			// report.
			DisplayWidth = Math.Max (metrics.WidthPixels, metrics.HeightPixels);
			DisplayHeight = Math.Min (metrics.WidthPixels, metrics.HeightPixels);
			if (showAds)
			{
				DisplayHeight -= activity.adsMargin;
			}

			VisibleRowCount = VISIBLE_ROW_COUNT;
			CellSize = DisplayHeight / VisibleRowCount;
			VisibleColCount = DisplayWidth / CellSize;
			// one sprite (0.1 of the texture coordinates) covers one cell
			SpriteSize = CellSize / Coordinates.step;
			Pixel = 1f / TEXTURE_SIZE;
		}
	}
}
