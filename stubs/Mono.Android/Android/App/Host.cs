// Stand-in for the Android system around the app: activity stack, UI thread queue, resources, preferences and what the device shows.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;

[assembly: InternalsVisibleTo ("Device")]

namespace Android.App
{
	internal partial class Host
	{
		internal static Host Current;
		/// <summary>
		/// The screen size is fixed here. On a device it comes from the display.
		/// </summary>
		internal const int ScreenWidth = 800;
		internal const int ScreenHeight = 480;

		internal readonly string DataDir;
		internal readonly string AppDir = AppContext.BaseDirectory;
		internal Application App;
		internal Thread UiThread = Thread.CurrentThread;
		internal readonly List<Activity> Activities = new List<Activity> ();
		internal readonly List<Dialog> Dialogs = new List<Dialog> ();
		internal readonly Resources Resources = new Resources ();
		internal readonly AssetManager Assets = new AssetManager ();
		internal readonly PackageManager PackageManager = new PackageManager ();

		readonly object gate = new object ();
		readonly Queue<Action> posted = new Queue<Action> ();
		readonly Queue<Action> transitions = new Queue<Action> ();
		readonly StringBuilder output = new StringBuilder ();
		readonly List<string> sounds = new List<string> ();
		readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences> ();
		readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>> ();
		Dictionary<string, string> strings;
		bool inTransition;
		int background;

		internal Host (string dataDir)
		{
			DataDir = dataDir;
			Directory.CreateDirectory (dataDir);
		}

		internal Activity Top {
			get { return Activities.LastOrDefault (); }
		}

		// The app's package name: its Application class's namespace.
		internal string PackageName {
			// This comes from the namespace here. On Android the package name is declared in the
			// manifest.
			get { return App.GetType ().Namespace.ToLowerInvariant (); }
		}

		// ---- what the device shows -------------------------------------
		internal void Print (string line)
		{
			lock (output)
				output.AppendLine (line);
		}

		internal string TakeOutput ()
		{
			lock (output) {
				string text = output.ToString ();
				output.Clear ();
				return text;
			}
		}

		internal void PlaySound (string name)
		{
			lock (sounds)
				sounds.Add (name);
		}

		// "sounds: HeroWalk x3, CheeseCollect" for the sounds played since the last call, or null.
		internal string TakeSounds ()
		{
			lock (sounds) {
				if (sounds.Count == 0)
					return null;
				string line = "sounds: " + string.Join (", ", sounds.GroupBy (s => s).Select (g => g.Count () > 1 ? g.Key + " x" + g.Count () : g.Key));
				sounds.Clear ();
				return line;
			}
		}

		internal static string Describe (Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			string where = "";
			StackFrame frame = new StackTrace (e, true).GetFrame (0);
			MethodBase method = frame == null ? null : frame.GetMethod ();
			if (method != null) {
				where = " at " + method.DeclaringType + "." + method.Name;
				if (frame.GetFileName () != null)
					where += " (" + Path.GetFileName (frame.GetFileName ()) + ":" + frame.GetFileLineNumber () + ")";
			}
			return "error: " + e.GetType ().Name + ": " + e.Message + where;
		}

		// ---- the UI thread -----------------------------------------------
		internal void Post (Action action)
		{
			lock (gate) {
				posted.Enqueue (action);
				Monitor.PulseAll (gate);
			}
		}

		internal void RunOnUiThread (Action action)
		{
			if (Thread.CurrentThread == UiThread)
				action ();
			else
				Post (action);
		}

		internal void BackgroundStarted ()
		{
			lock (gate)
				background++;
		}

		internal void BackgroundEnded ()
		{
			lock (gate) {
				background--;
				Monitor.PulseAll (gate);
			}
		}

		void RunSafely (Action action)
		{
			try {
				action ();
			} catch (Exception e) {
				Print (Describe (e));
			}
		}

		// Runs posted UI work until ms milliseconds have passed.
		internal void RunFor (int ms)
		{
			Stopwatch watch = Stopwatch.StartNew ();
			while (true) {
				Action action;
				lock (gate) {
					long left = ms - watch.ElapsedMilliseconds;
					if (posted.Count == 0 && left > 0)
						Monitor.Wait (gate, (int)left);
					if (posted.Count == 0) {
						if (watch.ElapsedMilliseconds >= ms)
							return;
						continue;
					}
					action = posted.Dequeue ();
				}
				RunSafely (action);
			}
		}

		// Runs posted UI work until nothing is posted for a short while and no background task is running.
		internal void RunUntilQuiet ()
		{
			Stopwatch watch = Stopwatch.StartNew ();
			while (watch.ElapsedMilliseconds < 15000) {
				Action action;
				lock (gate) {
					if (posted.Count == 0) {
						bool busy = background > 0 || ThreadPool.PendingWorkItemCount > 0;
						Monitor.Wait (gate, busy ? 200 : 100);
						if (posted.Count == 0) {
							if (busy)
								continue;
							return;
						}
					}
					action = posted.Dequeue ();
				}
				RunSafely (action);
			}
		}

		// ---- activities ----------------------------------------------------
		// A lifecycle change asked for inside another one runs when that one is done, as on Android.
		void Transition (Action change)
		{
			if (inTransition) {
				transitions.Enqueue (change);
				return;
			}
			inTransition = true;
			try {
				change ();
				while (transitions.Count > 0)
					transitions.Dequeue () ();
			} finally {
				transitions.Clear ();
				inTransition = false;
			}
		}

		internal void StartActivity (Intent intent)
		{
			if (intent.component == null) {
				// Implicit intents never start anything here. A market link throws as it would on
				// a device with no store app, and any other implicit intent is only printed.
				if (intent.Action == Intent.ActionView && intent.Data != null && intent.Data.Scheme == "market")
					throw new ActivityNotFoundException ("No Activity found to handle Intent { " + intent.Describe () + " }");
				Print ("intent: " + intent.Describe ());
				return;
			}
			if (intent.component.GetCustomAttribute<ActivityAttribute> (false) == null)
				throw new ActivityNotFoundException ("Unable to find explicit activity class " + intent.component.FullName + "; it has no [Activity] attribute");
			Transition (() => Launch (intent));
		}

		void Launch (Intent intent)
		{
			Activity previous = Top;
			if (previous != null && previous.state == Activity.State.Resumed)
				previous.PerformPause ();
			// This always adds a new instance. The LaunchMode setting is never read, so a
			// single-top or single-task activity is not reused as it would be on Android.
			Activity activity = (Activity)Activator.CreateInstance (intent.component);
			activity.Intent = intent;
			Activities.Add (activity);
			activity.PerformCreate ();
			activity.PerformStart ();
			activity.PerformResume ();
			if (previous != null && previous.state == Activity.State.Paused)
				previous.PerformStop ();
			ActivityAttribute attribute = previous == null ? null : previous.GetType ().GetCustomAttribute<ActivityAttribute> (false);
			if (attribute != null && attribute.NoHistory)
				Finish (previous);
		}

		internal void Finish (Activity activity)
		{
			Transition (() => {
				if (!Activities.Contains (activity))
					return;
				bool wasTop = activity == Top;
				if (activity.state == Activity.State.Resumed)
					activity.PerformPause ();
				Activities.Remove (activity);
				Activity below = Top;
				if (wasTop && below != null) {
					if (below.state == Activity.State.Stopped)
						below.PerformStart ();
					below.PerformResume ();
				}
				if (activity.state == Activity.State.Paused || activity.state == Activity.State.Started)
					activity.PerformStop ();
				activity.PerformDestroy ();
				foreach (Dialog dialog in Dialogs.Where (d => d.Context == activity).ToList ())
					Dialogs.Remove (dialog);
				if (Activities.Count == 0)
					Print ("app finished");
			});
		}

		// The showing dialog of the top activity (or of no activity), if any.
		internal Dialog OpenDialog {
			get { return Dialogs.LastOrDefault (d => d.IsShowing && (d.Context == Top || !(d.Context is Activity))); }
		}

		// ---- resources --------------------------------------------------------
		Type ResourceType {
			get { return App.GetType ().Assembly.GetType (App.GetType ().Namespace + ".Resource"); }
		}

		// Resource.KIND's constants: value -> name.
		Dictionary<int, string> Names (string kind)
		{
			Dictionary<int, string> map;
			lock (names) {
				if (!names.TryGetValue (kind, out map)) {
					map = new Dictionary<int, string> ();
					Type type = ResourceType == null ? null : ResourceType.GetNestedType (kind);
					if (type != null) {
						foreach (FieldInfo field in type.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int)))
							map [(int)field.GetValue (null)] = field.Name;
					}
					names [kind] = map;
				}
			}
			return map;
		}

		internal string Name (string kind, int id)
		{
			string name;
			return Names (kind).TryGetValue (id, out name) ? name : null;
		}

		internal int Id (string kind, string name)
		{
			foreach (KeyValuePair<int, string> entry in Names (kind)) {
				if (entry.Value == name)
					return entry.Key;
			}
			throw new KeyNotFoundException ("no Resource." + kind + "." + name);
		}

		internal string GetString (string name)
		{
			if (strings == null) {
				strings = new Dictionary<string, string> ();
				// Only the default values folder is read. Android would pick a values folder
				// matching the device's locale.
				foreach (XElement element in XDocument.Load (Path.Combine (AppDir, "Resources", "values", "strings.xml")).Root.Elements ("string"))
					strings [(string)element.Attribute ("name")] = Unescape (element.Value);
			}
			string text;
			if (name == null || !strings.TryGetValue (name, out text))
				throw new KeyNotFoundException ("no string resource " + name + " in values/strings.xml");
			return text;
		}

		static string Unescape (string text)
		{
			text = text.Trim ();
			if (text.Length >= 2 && text [0] == '"' && text [text.Length - 1] == '"')
				text = text.Substring (1, text.Length - 2);
			return text.Replace ("\\n", "\n").Replace ("\\'", "'").Replace ("\\\"", "\"");
		}

		internal ISharedPreferences GetSharedPreferences (string name)
		{
			lock (preferences) {
				SharedPreferences prefs;
				// Each file is kept directly in the data folder as NAME.xml, while Android keeps
				// them under the app's shared_prefs folder.
				if (!preferences.TryGetValue (name, out prefs))
					preferences [name] = prefs = new SharedPreferences (Path.Combine (DataDir, name + ".xml"));
				return prefs;
			}
		}
	}
}
