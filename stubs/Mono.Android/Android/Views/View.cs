// Stand-in for Android.Views.View and ViewGroup: a plain view tree with ids, visibility, click and touch events, and sizes from layout parameters.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views.Animations;

namespace Android.Views
{
	public partial class View : Java.Lang.Object
	{
		internal Activity owner;          // set on an activity's content root
		internal string layoutName;       // set on the root of an inflated layout
		bool attachedShown;

		public View (Context context)
		{
			Context = context;
		}

		protected View (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Context Context { get; private set; }

		public int Id { get; set; } = -1;

		public ViewStates Visibility { get; set; }

		public bool Enabled { get; set; } = true;

		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		public ViewGroup Parent { get; internal set; }

		/// <summary>
		/// Worked out from the layout parameters on each read, while Android's Width is the size
		/// from the last layout pass and 0 before one.
		/// </summary>
		public int Width {
			get { return Size (true); }
		}

		public int Height {
			get { return Size (false); }
		}

		public event EventHandler Click;

		public event EventHandler<TouchEventArgs> Touch;

		// Numeric size, or match_parent (the parent's, or the screen's, less margins); wrap_content gives 0.
		int Size (bool width)
		{
			ViewGroup.LayoutParams lp = LayoutParameters;
			int size = lp == null ? ViewGroup.LayoutParams.MatchParent : width ? lp.Width : lp.Height;
			if (size >= 0)
				return size;
			if (size != ViewGroup.LayoutParams.MatchParent)
				return 0;
			size = Parent != null ? Parent.Size (width) : width ? Host.ScreenWidth : Host.ScreenHeight;
			ViewGroup.MarginLayoutParams margins = lp as ViewGroup.MarginLayoutParams;
			if (margins != null)
				size -= width ? margins.LeftMargin + margins.RightMargin : margins.TopMargin + margins.BottomMargin;
			return Math.Max (size, 0);
		}

		/// <summary>
		/// Always false and does nothing, so a touch never turns into a click here; Android's
		/// default handles presses on clickable views and returns true for them.
		/// </summary>
		public virtual bool OnTouchEvent (MotionEvent e)
		{
			return false;
		}

		/// <summary>
		/// Ignores the animation, where Android runs it on the view.
		/// </summary>
		public void StartAnimation (Animation animation)
		{
		}

		public View FindViewById (int id)
		{
			return Find (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T)Find (id);
		}

		// Depth-first, parent before children, as Android searches.
		internal virtual View Find (int id)
		{
			return Id == id && id != -1 ? this : null;
		}

		internal virtual IEnumerable<View> Children {
			get { yield break; }
		}

		// The renderer's hook: the view is now in the tree of a shown activity.
		internal virtual void OnAttachedToShownActivity ()
		{
		}

		internal void AttachTree ()
		{
			if (!attachedShown) {
				attachedShown = true;
				OnAttachedToShownActivity ();
			}
			foreach (View child in new List<View> (Children))
				child.AttachTree ();
		}

		internal void DetachTree ()
		{
			attachedShown = false;
			foreach (View child in Children)
				child.DetachTree ();
		}

		// Whether the view hangs in the content tree of an activity whose window is shown.
		internal bool InShownActivity {
			get {
				View root = this;
				while (root.Parent != null)
					root = root.Parent;
				return root.owner != null && root.owner.windowAttached && root.owner.ContentView == root;
			}
		}

		internal virtual void PerformClick ()
		{
			if (Click != null)
				Click (this, EventArgs.Empty);
		}

		internal void DispatchTouch (MotionEvent e)
		{
			if (Touch != null) {
				TouchEventArgs args = new TouchEventArgs (true, e);
				Touch (this, args);
				if (args.Handled)
					return;
			}
			OnTouchEvent (e);
		}

		public partial class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }

			public MotionEvent Event { get; private set; }
		}
	}

	public partial class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context)
			: base (context)
		{
		}

		internal override IEnumerable<View> Children {
			get { return children; }
		}

		public int ChildCount {
			get { return children.Count; }
		}

		public View GetChildAt (int index)
		{
			return index >= 0 && index < children.Count ? children [index] : null;
		}

		public void AddView (View child)
		{
			if (child.Parent != null)
				throw new InvalidOperationException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.Parent = this;
			children.Add (child);
			if (InShownActivity)
				child.AttachTree ();
		}

		public void RemoveView (View view)
		{
			if (children.Remove (view)) {
				view.Parent = null;
				view.DetachTree ();
			}
		}

		public void RemoveAllViews ()
		{
			foreach (View child in new List<View> (children))
				RemoveView (child);
		}

		internal override View Find (int id)
		{
			View found = base.Find (id);
			for (int i = 0; found == null && i < children.Count; i++)
				found = children [i].Find (id);
			return found;
		}

		public partial class LayoutParams : Java.Lang.Object
		{
			public const int FillParent = -1;
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }

			public int Height { get; set; }
		}

		public partial class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height)
				: base (width, height)
			{
			}

			public int LeftMargin { get; set; }

			public int TopMargin { get; set; }

			public int RightMargin { get; set; }

			public int BottomMargin { get; set; }

			public void SetMargins (int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}
	}
}
