// Stand-in for Android.App.Activity: lifecycle run by the host, content view tree, UI thread access.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public partial class Activity : Context
	{
		internal enum State { New, Created, Started, Resumed, Paused, Stopped, Destroyed }

		internal State state;
		internal bool windowAttached;
		View content;
		LayoutInflater layoutInflater;
		Window window;

		public Activity ()
		{
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Intent Intent { get; set; }

		public LayoutInflater LayoutInflater {
			get { return layoutInflater ?? (layoutInflater = new LayoutInflater (this)); }
		}

		public Window Window {
			get { return window ?? (window = new Window ()); }
		}

		internal View ContentView {
			get { return content; }
		}

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual void OnPause ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		protected virtual void OnDestroy ()
		{
		}

		public virtual bool OnKeyDown (Keycode keyCode, KeyEvent e)
		{
			// This finishes on the key-down itself. Android's Activity only starts tracking the
			// back key here and finishes from OnBackPressed on the key-up.
			if (keyCode == Keycode.Back) {
				Finish ();
				return true;
			}
			return false;
		}

		public virtual void OnCreateContextMenu (IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
		}

		public virtual void Finish ()
		{
			host.Finish (this);
		}

		/// <summary>
		/// This does nothing here. On Android it sets the animations used when switching
		/// activities.
		/// </summary>
		public void OverridePendingTransition (int enterAnim, int exitAnim)
		{
		}

		/// <summary>
		/// The theme is ignored here. On Android it restyles the views inflated afterwards.
		/// </summary>
		public void SetTheme (int resid)
		{
		}

		public void SetContentView (int layoutResID)
		{
			SetContentView (LayoutInflater.Inflate (layoutResID, null));
		}

		public void SetContentView (View view)
		{
			if (content != null) {
				content.owner = null;
				content.DetachTree ();
			}
			content = view;
			view.owner = this;
			AttachShown ();
		}

		public View FindViewById (int id)
		{
			return content == null ? null : content.FindViewById (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T)FindViewById (id);
		}

		public void RunOnUiThread (Action action)
		{
			host.RunOnUiThread (action);
		}

		// Tells the views of the content tree that they are on a shown screen (the renderer's hook).
		void AttachShown ()
		{
			if (windowAttached && content != null)
				content.AttachTree ();
		}

		internal void PerformCreate ()
		{
			state = State.Created;
			// The bundle is always null here, because this stub never saves state. Android passes
			// the saved state when it recreates an activity.
			OnCreate (null);
		}

		internal void PerformStart ()
		{
			state = State.Started;
			OnStart ();
		}

		internal void PerformResume ()
		{
			state = State.Resumed;
			OnResume ();
			windowAttached = true;
			AttachShown ();
		}

		internal void PerformPause ()
		{
			state = State.Paused;
			OnPause ();
		}

		internal void PerformStop ()
		{
			state = State.Stopped;
			OnStop ();
		}

		internal void PerformDestroy ()
		{
			state = State.Destroyed;
			windowAttached = false;
			OnDestroy ();
		}
	}
}
