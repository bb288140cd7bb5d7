/*
 * Fills the tool-tip dialog for a level. Levels 1 to 4 get their own hint texts and pictures in up
 * to three slots, and any other level gets a single generic help text. texts and images are
 * parallel tables indexed by level - 1 and by slot, so each text's row and position must match its
 * picture's.
 */
using Android.App;
using Android.Views;
using Android.Widget;

namespace DinkyMouse
{
	public static class ToolTipDialog
	{
		// hints on the objects that each of levels 1-4 holds
		private static readonly int[][] texts = {
			new int[] { Resource.String.tool_tip_1_1, Resource.String.tool_tip_1_2 },
			new int[] { Resource.String.tool_tip_2_1, Resource.String.tool_tip_2_2, Resource.String.tool_tip_2_3 },
			new int[] { Resource.String.tool_tip_3_1, Resource.String.tool_tip_3_2 },
			new int[] { Resource.String.tool_tip_4_1, Resource.String.tool_tip_4_2 }
		};

		private static readonly int[][] images = {
			new int[] { Resource.Drawable.ToolTipCheese, Resource.Drawable.ToolTipEnemies },
			new int[] { Resource.Drawable.ToolTipKey, Resource.Drawable.ToolTipBox, Resource.Drawable.ToolTipShot },
			new int[] { Resource.Drawable.ToolTipTeleport, Resource.Drawable.ToolTipBomb },
			new int[] { Resource.Drawable.ToolTipBullet, Resource.Drawable.ToolTipBox }
		};

		/// <summary>
		/// There are three slots, which caps each level's hints at three.
		/// </summary>
		private static readonly int[] textViews = { Resource.Id.ToolTipText1, Resource.Id.ToolTipText2, Resource.Id.ToolTipText3 };
		private static readonly int[] imageViews = { Resource.Id.ToolTipImage1, Resource.Id.ToolTipImage2, Resource.Id.ToolTipImage3 };

		public static bool LevelHasAutoToolTip (int level)
		{
			// The range follows the number of rows in texts, so adding a row extends it.
			return level >= 1 && level <= texts.Length;
		}

		public static void FillContent (Dialog dialog, int level)
		{
			for (int i = 0; i < textViews.Length; i++) {
				TextView text = dialog.FindViewById<TextView> (textViews [i]);
				ImageView image = dialog.FindViewById<ImageView> (imageViews [i]);
				// The && keeps texts[level - 1] from being read for a level outside 1-4. Level 1
				// has two hints, so slots 0 and 1 are filled and slot 2 is hidden. Level 7 shows
				// the help text in slot 0 and hides the other slots and every image.
				if (LevelHasAutoToolTip (level) && i < texts [level - 1].Length) {
					text.SetText (texts [level - 1] [i]);
					image.SetImageResource (images [level - 1] [i]);
				} else {
					if (i == 0 && !LevelHasAutoToolTip (level)) {
						text.SetText (Resource.String.help);
					} else {
						text.Visibility = ViewStates.Gone;
					}
					image.Visibility = ViewStates.Gone;
				}
			}
		}
	}
}
