// Stand-in for Android.Views.LayoutInflater: builds views from Resources/layout/NAME.xml, NAME being the Resource.Layout constant's name.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Widget;

namespace Android.Views
{
	public partial class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		readonly Context context;
		readonly Host host = Host.Current;

		internal LayoutInflater (Context context)
		{
			this.context = context;
		}

		public View Inflate (int resource, ViewGroup root)
		{
			return Inflate (resource, root, root != null);
		}

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			string name = host.Name ("Layout", resource);
			if (name == null)
				throw new ArgumentException ("Layout resource ID #0x" + resource.ToString ("x") + " is not in Resource.Layout");
			XElement element = XDocument.Load (Path.Combine (host.AppDir, "Resources", "layout", name + ".xml")).Root;
			View view = Create (element, root);
			view.layoutName = name;
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		View Create (XElement element, ViewGroup parent)
		{
			View view = New (element.Name.LocalName, element.HasElements);
			string value;
			if ((value = Attr (element, "id")) != null)
				view.Id = host.Id ("Id", value.Substring (value.IndexOf ('/') + 1));
			TextView text = view as TextView;
			if (text != null && (value = Attr (element, "text")) != null)
				text.Text = Text (value);
			if (text != null && (value = Attr (element, "hint")) != null)
				text.Hint = Text (value);
			ImageView image = view as ImageView;
			if (image != null && (value = Attr (element, "src")) != null)
				image.SetImageResource (Drawable (value));
			if ((value = Attr (element, "visibility")) != null)
				view.Visibility = value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			CheckBox check = view as CheckBox;
			if (check != null && Attr (element, "checked") == "true")
				check.Checked = true;

			int width = Size (Attr (element, "layout_width"));
			int height = Size (Attr (element, "layout_height"));
			LayoutRules[] rules = new[] { LayoutRules.AlignParentLeft, LayoutRules.AlignParentTop, LayoutRules.AlignParentRight, LayoutRules.AlignParentBottom }
				.Where (r => Attr (element, "layout_" + char.ToLowerInvariant (r.ToString () [0]) + r.ToString ().Substring (1)) == "true").ToArray ();
			// Layout parameters are always set here, even on a root inflated with no root given,
			// and any layout_alignParent* rule picks relative-layout parameters whatever the
			// parent is. Android builds them from the parent's generateLayoutParams and sets none
			// on a root inflated without one.
			if (rules.Length > 0 || parent is RelativeLayout) {
				RelativeLayout.LayoutParams lp = new RelativeLayout.LayoutParams (width, height);
				foreach (LayoutRules rule in rules)
					lp.AddRule (rule);
				view.LayoutParameters = lp;
			} else {
				view.LayoutParameters = new ViewGroup.MarginLayoutParams (width, height);
			}

			ViewGroup group = view as ViewGroup;
			foreach (XElement child in element.Elements ().Where (e => group != null))
				group.AddView (Create (child, group));
			return view;
		}

		View New (string name, bool hasChildren)
		{
			switch (name) {
			case "LinearLayout": return new LinearLayout (context);
			case "RelativeLayout": return new RelativeLayout (context);
			case "FrameLayout": return new FrameLayout (context);
			case "ScrollView": return new ScrollView (context);
			case "TableLayout": return new TableLayout (context);
			case "TableRow": return new TableRow (context);
			case "TextView": return new TextView (context);
			case "Button": return new Button (context);
			case "ImageView": return new ImageView (context);
			case "ImageButton": return new ImageButton (context);
			case "CheckBox": return new CheckBox (context);
			case "EditText": return new EditText (context);
			case "ListView": return new ListView (context);
			case "View": return new View (context);
			// An unknown tag gives a plain ViewGroup or View here, whereas Android throws an
			// InflateException for a class it cannot find.
			default: return hasChildren ? new ViewGroup (context) : new View (context);
			}
		}

		static string Attr (XElement element, string name)
		{
			return (string)element.Attribute (android + name);
		}

		string Text (string value)
		{
			return value.StartsWith ("@string/") ? host.GetString (value.Substring (8)) : value;
		}

		int Drawable (string value)
		{
			// Only @drawable/ references resolve; any other src leaves resource 0, while Android
			// also accepts other resource types and colours.
			return value.StartsWith ("@drawable/") ? host.Id ("Drawable", value.Substring (10)) : 0;
		}

		// -1 match_parent / fill_parent, -2 wrap_content, else the number of a "NNNdp" / "NNNpx" size (density 1.0).
		static int Size (string value)
		{
			if (value == null || value == "wrap_content")
				return ViewGroup.LayoutParams.WrapContent;
			if (value == "match_parent" || value == "fill_parent")
				return ViewGroup.LayoutParams.MatchParent;
			string number = new string (value.TakeWhile (char.IsDigit).ToArray ());
			return number.Length > 0 ? int.Parse (number) : ViewGroup.LayoutParams.WrapContent;
		}
	}
}
