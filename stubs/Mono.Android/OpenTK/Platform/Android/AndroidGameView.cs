// Stand-in for OpenTK.Platform.Android's AndroidGameView (Xamarin's Android OpenTK): no GL surface; once its activity is shown it loads and sizes itself to the screen, and the device renders its frames on the UI thread.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;
using OpenTK.Graphics;
using OpenTK.Graphics.ES11;

namespace OpenTK.Platform.Android
{
	public partial class AndroidGameView : SurfaceView
	{
		static int framesRendered;
		bool loaded;
		bool running;
		bool paused;

		public AndroidGameView (Context context)
			: base (context)
		{
		}

		public AndroidGameView (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		public GraphicsMode GraphicsMode { get; set; }

		protected virtual void CreateFrameBuffer ()
		{
		}

		protected virtual void DestroyFrameBuffer ()
		{
		}

		protected virtual void OnLoad (EventArgs e)
		{
		}

		protected virtual void OnUnload (EventArgs e)
		{
		}

		protected virtual void OnResize (EventArgs e)
		{
		}

		protected virtual void OnUpdateFrame (FrameEventArgs e)
		{
		}

		protected virtual void OnRenderFrame (FrameEventArgs e)
		{
		}

		public void Run (double updatesPerSecond)
		{
			running = true;
		}

		public void SwapBuffers ()
		{
			GL.EndFrame ();
		}

		public virtual void Pause ()
		{
			paused = true;
		}

		public virtual void Resume ()
		{
			paused = false;
		}

		// The surface is made once the view is in a shown activity.
		internal override void OnAttachedToShownActivity ()
		{
			base.OnAttachedToShownActivity ();
			if (loaded)
				return;
			loaded = true;
			CreateFrameBuffer ();
			OnLoad (EventArgs.Empty);
			OnResize (EventArgs.Empty);
		}

		// Renders n frames of every running game view under root, on the calling (UI) thread.
		public static string RenderFrames (View root, int n)
		{
			List<AndroidGameView> views = new List<AndroidGameView> ();
			Find (root, views);
			foreach (AndroidGameView view in views) {
				for (int i = 0; i < n && view.running && !view.paused; i++) {
					view.OnUpdateFrame (new FrameEventArgs ());
					view.OnRenderFrame (new FrameEventArgs ());
					framesRendered++;
					global::Android.App.Host.Current.RunFor (0);
				}
			}
			return "frames: " + framesRendered + "; last frame: " + GL.LastFrame;
		}

		static void Find (View view, List<AndroidGameView> views)
		{
			if (view is AndroidGameView)
				views.Add ((AndroidGameView) view);
			ViewGroup group = view as ViewGroup;
			for (int i = 0; group != null && i < group.ChildCount; i++)
				Find (group.GetChildAt (i), views);
		}
	}

	public partial class AndroidGraphicsMode : GraphicsMode
	{
		public AndroidGraphicsMode (ColorFormat color, int depth, int stencil, int samples, int buffers, bool stereo)
		{
		}
	}
}
