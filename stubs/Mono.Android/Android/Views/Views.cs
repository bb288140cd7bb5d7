// Stand-in for the rest of Android.Views: window, display (800x480, density 1.0), key and motion events.
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public enum Keycode
	{
		Back = 4,
	}

	public enum KeyEventActions
	{
		Down = 0,
		Up = 1,
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
	}

	public enum SoftInput
	{
		StateAlwaysHidden = 3,
	}

	[System.Flags]
	public enum WindowManagerFlags
	{
		KeepScreenOn = 128,
	}

	public partial class KeyEvent : Java.Lang.Object
	{
		/// <summary>
		/// The key code is dropped; Android's KeyEvent keeps it and exposes it as KeyCode.
		/// </summary>
		public KeyEvent (KeyEventActions action, Keycode code)
		{
			Action = action;
		}

		public KeyEventActions Action { get; private set; }
	}

	public partial class MotionEvent : Java.Lang.Object
	{
		readonly float x;
		readonly float y;

		internal MotionEvent (MotionEventActions action, float x, float y)
		{
			Action = action;
			this.x = x;
			this.y = y;
		}

		public MotionEventActions Action { get; private set; }

		public float GetX ()
		{
			return x;
		}

		public float GetY ()
		{
			return y;
		}
	}

	public partial interface IContextMenu : IJavaObject
	{
	}

	public partial interface IContextMenuContextMenuInfo : IJavaObject
	{
	}

	public partial class Window : Java.Lang.Object
	{
		/// <summary>
		/// Does nothing here, where Android sets the flags on the window's attributes.
		/// </summary>
		public void AddFlags (WindowManagerFlags flags)
		{
		}
	}

	public partial interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	internal partial class WindowManager : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay {
			get { return new Display (); }
		}
	}

	public partial class Display : Java.Lang.Object
	{
		internal Display ()
		{
		}

		public int Width {
			get { return Android.App.Host.ScreenWidth; }
		}

		public int Height {
			get { return Android.App.Host.ScreenHeight; }
		}

		public void GetMetrics (DisplayMetrics outMetrics)
		{
			outMetrics.Density = 1f;
			outMetrics.WidthPixels = Width;
			outMetrics.HeightPixels = Height;
		}
	}
}
