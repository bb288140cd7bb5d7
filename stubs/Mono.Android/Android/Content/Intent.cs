// Stand-in for Android.Content.Intent: an activity class to start, or an outside app's action that the device prints.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Content
{
	public partial class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string CategoryHome = "android.intent.category.HOME";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		internal System.Type component;
		readonly List<string> categories = new List<string> ();
		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();
		ActivityFlags flags;
		string type;

		public Intent ()
		{
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent (Context packageContext, System.Type type)
		{
			// The package context is not used here; Android takes the component's package name
			// from it.
			component = type;
		}

		public string Action { get; set; }

		public Android.Net.Uri Data { get; set; }

		public static Intent CreateChooser (Intent target, string title)
		{
			Intent chooser = new Intent (ActionChooser);
			chooser.extras [ExtraIntent] = target;
			chooser.extras [ExtraTitle] = title;
			return chooser;
		}

		public Intent AddCategory (string category)
		{
			categories.Add (category);
			return this;
		}

		public Intent SetFlags (ActivityFlags flags)
		{
			this.flags = flags;
			return this;
		}

		public Intent SetType (string type)
		{
			// Android's SetType also clears any Data set earlier, and setting Data clears the
			// type; this stub keeps both.
			this.type = type;
			return this;
		}

		Intent Put (string name, object value)
		{
			extras [name] = value;
			return this;
		}

		public Intent PutExtra (string name, bool value)
		{
			return Put (name, value);
		}

		public Intent PutExtra (string name, int value)
		{
			return Put (name, value);
		}

		public Intent PutExtra (string name, string value)
		{
			return Put (name, value);
		}

		public Intent PutExtra (string name, string[] value)
		{
			return Put (name, value);
		}

		T Get<T> (string name, T defaultValue)
		{
			object value;
			return extras.TryGetValue (name, out value) && value is T ? (T)value : defaultValue;
		}

		public bool GetBooleanExtra (string name, bool defaultValue)
		{
			return Get (name, defaultValue);
		}

		public int GetIntExtra (string name, int defaultValue)
		{
			return Get (name, defaultValue);
		}

		// "action=... categories=... type=... extras={...}" as the device prints it.
		internal string Describe ()
		{
			List<string> parts = new List<string> ();
			if (Action != null)
				parts.Add ("action=" + Action);
			if (component != null)
				parts.Add ("class=" + component.Name);
			if (categories.Count > 0)
				parts.Add ("categories=" + string.Join (",", categories));
			if (Data != null)
				parts.Add ("data=" + Data);
			if (type != null)
				parts.Add ("type=" + type);
			if (flags != 0)
				parts.Add ("flags=" + flags);
			if (extras.Count > 0)
				parts.Add ("extras={" + string.Join (", ", extras.Select (e => e.Key + "=" + Show (e.Value))) + "}");
			return string.Join (" ", parts);
		}

		static string Show (object value)
		{
			if (value == null)
				return "null";
			if (value is Intent)
				return "(" + ((Intent)value).Describe () + ")";
			if (value is string[])
				return "[" + string.Join (", ", (string[])value) + "]";
			return value.ToString ();
		}
	}

	[Flags]
	public enum ActivityFlags
	{
		NewTask = 0x10000000,
	}
}
