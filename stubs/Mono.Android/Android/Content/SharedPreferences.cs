// Stand-in for Android's SharedPreferences: one XML file per preferences name in the device's data folder, written on Commit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
	public partial interface ISharedPreferences : Android.Runtime.IJavaObject
	{
		bool GetBoolean (string key, bool defValue);
		int GetInt (string key, int defValue);
		string GetString (string key, string defValue);
		ISharedPreferencesEditor Edit ();
	}

	public partial interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
	{
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutString (string key, string value);
		bool Commit ();
	}

	internal partial class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		readonly string file;
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		internal SharedPreferences (string file)
		{
			this.file = file;
			if (!File.Exists (file))
				return;
			foreach (XElement element in XDocument.Load (file).Root.Elements ()) {
				string key = (string)element.Attribute ("name");
				switch (element.Name.LocalName) {
				case "boolean":
					values [key] = (bool)element.Attribute ("value");
					break;
				case "int":
					values [key] = (int)element.Attribute ("value");
					break;
				case "string":
					values [key] = element.Value;
					break;
				}
			}
		}

		T Get<T> (string key, T defValue)
		{
			lock (values) {
				object value;
				// A value stored under another type fails as on Android (ClassCastException).
				return values.TryGetValue (key, out value) ? (T)value : defValue;
			}
		}

		public bool GetBoolean (string key, bool defValue)
		{
			return Get (key, defValue);
		}

		public int GetInt (string key, int defValue)
		{
			return Get (key, defValue);
		}

		public string GetString (string key, string defValue)
		{
			return Get (key, defValue);
		}

		public ISharedPreferencesEditor Edit ()
		{
			return new Editor (this);
		}

		void Write (Dictionary<string, object> changes)
		{
			lock (values) {
				foreach (KeyValuePair<string, object> change in changes) {
					if (change.Value == null)
						values.Remove (change.Key);
					else
						values [change.Key] = change.Value;
				}
				XElement map = new XElement ("map", values.Select (v => v.Value is string
					? new XElement ("string", new XAttribute ("name", v.Key), v.Value)
					: new XElement (v.Value is bool ? "boolean" : "int", new XAttribute ("name", v.Key), new XAttribute ("value", v.Value))));
				Directory.CreateDirectory (Path.GetDirectoryName (file));
				map.Save (file);
			}
		}

		partial class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences preferences;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();

			internal Editor (SharedPreferences preferences)
			{
				this.preferences = preferences;
			}

			public ISharedPreferencesEditor PutBoolean (string key, bool value)
			{
				changes [key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutInt (string key, int value)
			{
				changes [key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutString (string key, string value)
			{
				changes [key] = value;
				return this;
			}

			public bool Commit ()
			{
				// Unlike Android, the editor's pending changes are not cleared after Commit, so a
				// later Commit on the same editor writes them again. A failed write throws here
				// instead of returning false.
				preferences.Write (changes);
				return true;
			}
		}
	}
}
