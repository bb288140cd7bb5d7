// The console "device": runs the app on the Android stand-in and plays the user (screen, tap, item, touch, type, key back, frames, wait, quit).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace AndroidDevice
{
	public class Device
	{
		readonly Host host;

		// Creates the app (its OnCreate runs first) and starts its launcher activity.
		public Device (string dataDir)
		{
			host = new Host (dataDir);
			Host.Current = host;
			Assembly assembly = typeof (DinkyMouse.MouseApp).Assembly;
			Type appType = assembly.GetTypes ().First (t => t.IsSubclassOf (typeof (Application)) && t.GetCustomAttribute<ApplicationAttribute> () != null);
			Type launcher = assembly.GetTypes ().First (t => t.GetCustomAttribute<ActivityAttribute> (false) is ActivityAttribute a && a.MainLauncher);
			try {
				host.App = (Application)Activator.CreateInstance (appType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
				ResourceIdManager.UpdateIdValues ();
				host.App.OnCreate ();
				host.StartActivity (new Intent (host.App, launcher));
			} catch (Exception e) {
				host.Print (Host.Describe (e));
			}
			host.RunUntilQuiet ();
		}

		public Application App {
			get { return host.App; }
		}

		public Activity TopActivity {
			get { return host.Top; }
		}

		public Dialog OpenDialog {
			get { return host.OpenDialog; }
		}

		public bool HasQuit { get; private set; }

		// Runs one command, then the posted UI work, and returns all that the device printed meanwhile.
		public string Execute (string commandLine)
		{
			Host.Current = host;
			host.UiThread = Thread.CurrentThread;
			string[] words = (commandLine ?? "").Trim ().Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
			try {
				if (words.Length > 0)
					Run (words, commandLine.Trim ());
			} catch (Exception e) {
				host.Print (Host.Describe (e));
			}
			host.RunUntilQuiet ();
			string sounds = host.TakeSounds ();
			if (sounds != null)
				host.Print (sounds);
			return host.TakeOutput ();
		}

		public void Quit ()
		{
			Execute ("quit");
		}

		void Run (string[] words, string line)
		{
			int n;
			switch (words [0]) {
			case "screen":
				Screen ();
				break;
			case "tap" when words.Length == 2:
				Tap (words [1]);
				break;
			case "item" when words.Length == 3 && int.TryParse (words [2], out n):
				Item (words [1], n);
				break;
			case "touch" when words.Length == 5 && (words [2] == "down" || words [2] == "up"):
				View target = Find (words [1]);
				if (target != null)
					target.DispatchTouch (new MotionEvent (words [2] == "down" ? MotionEventActions.Down : MotionEventActions.Up, float.Parse (words [3]), float.Parse (words [4])));
				break;
			case "type" when words.Length >= 3:
				// The command sets the whole rest of the line as the field's text in one step, not
				// key by key as a keyboard on Android would.
				View field = Find (words [1]);
				if (field != null && !(field is EditText))
					host.Print ("error: " + words [1] + " is not an edit field");
				else if (field != null)
					((EditText)field).Text = line.Substring (line.IndexOf (words [1], 4) + words [1].Length).Trim ();
				break;
			case "key" when words.Length == 2 && words [1] == "back":
				Back ();
				break;
			case "frames" when words.Length == 2 && int.TryParse (words [1], out n):
				Frames (n);
				break;
			case "wait" when words.Length == 2 && int.TryParse (words [1], out n):
				host.RunFor (n);
				break;
			case "quit":
				while (host.Top != null)
					host.Top.Finish ();
				HasQuit = true;
				break;
			default:
				host.Print ("error: unknown command: " + line + " (commands: screen, tap ID, item LIST N, touch ID down|up X Y, type ID TEXT, key back, frames N, wait MS, quit)");
				break;
			}
		}

		// The visible view with that id name: in the open dialog, which takes every touch, else on the top activity.
		View Find (string idName)
		{
			int id;
			try {
				id = host.Id ("Id", idName);
			} catch (KeyNotFoundException) {
				host.Print ("error: no view id " + idName);
				return null;
			}
			Dialog dialog = host.OpenDialog;
			View root = dialog != null ? dialog.content : host.Top == null ? null : host.Top.ContentView;
			View found = FindVisible (root, id);
			if (found == null) {
				bool hidden = dialog != null ? dialog.FindViewById (id) != null : host.Top != null && host.Top.FindViewById (id) != null;
				host.Print ("error: " + idName + (hidden ? " is not visible" : " is not on the screen"));
			}
			return found;
		}

		static View FindVisible (View view, int id)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return null;
			if (view.Id == id)
				return view;
			return view.Children.Select (child => FindVisible (child, id)).FirstOrDefault (v => v != null);
		}

		void Tap (string idName)
		{
			AlertDialog alert = host.OpenDialog as AlertDialog;
			if (alert != null && alert.Press (idName))
				return;
			View view = Find (idName);
			if (view == null)
				return;
			// Android silently ignores a tap on a disabled view. Here no click runs, and an error
			// is also printed.
			if (!view.Enabled)
				host.Print ("error: " + idName + " is disabled");
			else
				view.PerformClick ();
		}

		void Item (string listName, int position)
		{
			View view = Find (listName);
			ListView list = view as ListView;
			if (list == null) {
				if (view != null)
					host.Print ("error: " + listName + " is not a list");
				return;
			}
			if (list.Adapter == null || position < 0 || position >= list.Adapter.Count) {
				host.Print ("error: " + listName + " has no item " + position);
				return;
			}
			list.PerformItemClick (position);
		}

		void Back ()
		{
			Dialog dialog = host.OpenDialog;
			if (dialog != null) {
				if (dialog.cancelable)
					dialog.Cancel ();
				return;
			}
			// Back with no open dialog sends only a key-down straight to the top activity, with no
			// key-up and no dispatch through the views, unlike Android's key delivery.
			if (host.Top == null)
				host.Print ("error: no activity");
			else
				host.Top.OnKeyDown (Keycode.Back, new KeyEvent (KeyEventActions.Down, Keycode.Back));
		}

		void Frames (int n)
		{
			if (host.Top == null || host.Top.ContentView == null) {
				host.Print ("error: no screen to render");
				return;
			}
			host.Print (OpenTK.Platform.Android.AndroidGameView.RenderFrames (host.Top.ContentView, n));
		}

		// ---- screen ----------------------------------------------------------
		void Screen ()
		{
			Activity top = host.Top;
			if (top == null) {
				host.Print ("screen: no activity (the app has finished)");
				return;
			}
			host.Print ("activity: " + top.GetType ().Name);
			Print (top.ContentView, 1);
			Dialog dialog = host.OpenDialog;
			if (dialog == null)
				return;
			host.Print ("dialog: " + dialog.Summary);
			Print (dialog.content, 1);
		}

		void Print (View view, int depth)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return;
			if (view is TableRow) {
				List<string> cells = new List<string> ();
				Collect (view, cells);
				host.Print (new string (' ', 2 * depth) + "row: " + string.Join (" ", cells));
				return;
			}
			string line = Describe (view);
			if (line != null) {
				host.Print (new string (' ', 2 * depth) + line);
				depth++;
			}
			ListView list = view as ListView;
			if (list != null && list.Adapter != null) {
				for (int i = 0; i < list.Adapter.Count; i++) {
					List<string> parts = new List<string> ();
					Collect (list.Adapter.GetView (i, null, list), parts);
					host.Print (new string (' ', 2 * depth) + "item " + i + ": " + string.Join (" ", parts));
				}
			}
			foreach (View child in view.Children)
				Print (child, depth);
		}

		// "Type id "text" [rules]", or null for a view without id, text, image or rules.
		string Describe (View view)
		{
			StringBuilder line = new StringBuilder (view.GetType ().Name);
			string id = view.Id == -1 ? null : host.Name ("Id", view.Id);
			bool worth = id != null;
			if (id != null)
				line.Append (' ').Append (id);
			string value = Value (view);
			if (value != null) {
				line.Append (' ').Append (value);
				worth = worth || !(view is ImageView);
			}
			if (!view.Enabled)
				line.Append (" disabled");
			RelativeLayout.LayoutParams lp = view.LayoutParameters as RelativeLayout.LayoutParams;
			if (lp != null && lp.rules.Count > 0) {
				line.Append (" [").Append (string.Join (" ", lp.rules)).Append (']');
				worth = true;
			}
			return worth ? line.ToString () : null;
		}

		string Value (View view)
		{
			string text = null;
			TextView textView = view as TextView;
			if (textView != null)
				text = "\"" + (textView.Text.Length == 0 && textView.Hint != null ? "(" + textView.Hint + ")" : textView.Text) + "\"";
			CompoundButton check = view as CompoundButton;
			if (check != null)
				text += check.Checked ? " checked" : " unchecked";
			ImageView image = view as ImageView;
			if (image != null && image.imageResource != 0)
				text = "image=" + (host.Name ("Drawable", image.imageResource) ?? "#" + image.imageResource);
			return text;
		}

		void Collect (View view, List<string> parts)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return;
			string value = Value (view);
			if (value != null)
				parts.Add (value);
			foreach (View child in view.Children)
				Collect (child, parts);
		}
	}
}
