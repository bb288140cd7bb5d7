/*
 * Feeds the package list to an Android list view, with one row per package. GetView reuses a
 * recycled row or inflates PackageItemView, then shows the name, the level count, the number of
 * levels marked done, and a lock or unlock icon based on Enabled. Item ids are row positions.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content.Res;
using Android.Graphics;

namespace DinkyMouse
{	
	public class PackageListAdapter  : BaseAdapter<Package> 
	{	
		protected Activity context;
		protected IList<Package> packages = new List<Package> ();
		public PackageListAdapter (Activity context, IList<Package> packages)
		{
			this.context = context;
			this.packages = packages;
		}

		public override Package this [int position] {  // indexer
			get { return packages [position]; }  
		} 

		public override long GetItemId (int position) 
		{
			return position;
		}

		public override int Count {
			get { return packages.Count; }
		 
		}

		public override View GetView(int position, View convertView, ViewGroup parent) { 
			Package item = packages [position];
			// The as cast yields null if the row root is not a RelativeLayout, and the
			// FindViewById calls below then fail, so the layout must keep that root type.
			var view = (	convertView ?? context.LayoutInflater.Inflate(
			Resource.Layout.PackageItemView, parent, false)) as RelativeLayout;
			TextView packageName = view.FindViewById<TextView> (Resource.Id.PackageName);
			TextView levelCount = view.FindViewById<TextView> (Resource.Id.PackageLevelCount);
			TextView finishedCount = view.FindViewById<TextView> (Resource.Id.PackageLevelFinished);
			packageName.SetText (item.Name, TextView.BufferType.Normal);
			levelCount.SetText (item.Levels.Count.ToString(), TextView.BufferType.Normal);
			// Counts Done flags, which FillRecordsFromPreferences and UpdateRecords set; a package
			// with 10 levels and 3 done shows 10 and 3.
			finishedCount.SetText (item.Levels.FindAll(delegate(Level l){
				return l.Done;
			}).Count.ToString(), TextView.BufferType.Normal);
			ImageView packageImage = view.FindViewById<ImageView> (Resource.Id.PackageImage);


			// The icon depends only on the package's Enabled flag, not on how many levels are
			// done.
			if (item.Enabled) {
				packageImage.SetImageResource (Resource.Drawable.UnLock);
		
			} else {
				packageImage.SetImageResource (Resource.Drawable.Lock);
			
			}
			return view; 
		}
	}
	
}
