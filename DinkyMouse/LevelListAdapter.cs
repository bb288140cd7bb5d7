/*
 * Feeds a list of levels to an Android list view, with one row per level. GetView reuses the
 * recycled row when one is passed in, otherwise inflates LevelItemView, then fills in the name and
 * both record times and picks a status icon from Enabled and UserRecord. Item ids are just row
 * positions.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;

namespace DinkyMouse
{	
	public class LevelListAdapter : BaseAdapter<Level> {
		
		protected Activity context;
		/// <summary>
		/// The empty list from the initializer is replaced by the constructor argument, so the
		/// adapter shows the caller's list.
		/// </summary>
		protected IList<Level> levels = new List<Level> ();
		public LevelListAdapter (Activity context, IList<Level> levels)
		{
			this.context = context;
			this.levels = levels;
		}

		public override Level this [int position] {  // indexer
			get { return levels [position]; }
		} 

		public override long GetItemId (int position) 
		{
			return position;
		}

		public override int Count {
			get { return levels.Count; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent) { 
			Level item = levels [position];			
			// The as cast yields null if the row root is not a RelativeLayout, so the layout must
			// keep that root type.
			var view = (	convertView ?? context.LayoutInflater.Inflate(
			Resource.Layout.LevelItemView, parent, false)) as RelativeLayout;
			TextView levelName = view.FindViewById<TextView> (Resource.Id.LevelName);
			TextView userRecord = view.FindViewById<TextView> (Resource.Id.LevelYourRecord);
			TextView worldRecord = view.FindViewById<TextView> (Resource.Id.LevelWorldRecord);
			levelName.SetText (item.Name, TextView.BufferType.Normal);
			userRecord.SetText (Clock.GetTime(item.UserRecord), TextView.BufferType.Normal);
			worldRecord.SetText (Clock.GetTime(item.WorldRecord ), TextView.BufferType.Normal);
			ImageView levelImage = view.FindViewById<ImageView> (Resource.Id.LevelImage);

			// A positive user time shows as completed, an enabled level without a time shows as
			// unlocked, and a level that is not enabled shows the lock even if it has a time.
			if (item.Enabled && item.UserRecord >0) {
				levelImage.SetImageResource (Resource.Drawable.LevelCompleted);

			}else if (item.Enabled) {
				levelImage.SetImageResource (Resource.Drawable.LevelUnlock);
			} else {
				levelImage.SetImageResource (Resource.Drawable.Lock);
			}
			return view; 
		}
	}
		
}
