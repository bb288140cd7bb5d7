// Stand-in for Android.Widget: layouts, text, buttons, images, check boxes, edit fields, lists and toasts as plain view objects.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public partial class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context)
			: base (context)
		{
		}
	}

	public partial class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context)
			: base (context)
		{
		}
	}

	public partial class ScrollView : FrameLayout
	{
		public ScrollView (Context context)
			: base (context)
		{
		}
	}

	public partial class TableLayout : LinearLayout
	{
		public TableLayout (Context context)
			: base (context)
		{
		}
	}

	public partial class TableRow : LinearLayout
	{
		public TableRow (Context context)
			: base (context)
		{
		}
	}

	public enum LayoutRules
	{
		AlignParentLeft = 9,
		AlignParentTop = 10,
		AlignParentRight = 11,
		AlignParentBottom = 12,
	}

	public partial class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context)
			: base (context)
		{
		}

		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			internal readonly List<LayoutRules> rules = new List<LayoutRules> ();

			public LayoutParams (int w, int h)
				: base (w, h)
			{
			}

			public void AddRule (LayoutRules verb)
			{
				if (!rules.Contains (verb))
					rules.Add (verb);
			}
		}
	}

	public partial class TextView : View
	{
		public TextView (Context context)
			: base (context)
		{
		}

		public string Text { get; set; } = "";

		public string Hint { get; set; }

		public void SetText (string text, BufferType type)
		{
			Text = text;
		}

		public void SetText (int resid)
		{
			Text = Context.Resources.GetString (resid);
		}

		public enum BufferType
		{
			Normal = 0,
		}
	}

	public partial class Button : TextView
	{
		public Button (Context context)
			: base (context)
		{
		}
	}

	public partial class EditText : TextView
	{
		public EditText (Context context)
			: base (context)
		{
		}
	}

	public partial class CompoundButton : Button
	{
		bool isChecked;

		public CompoundButton (Context context)
			: base (context)
		{
		}

		public bool Checked {
			get { return isChecked; }
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				if (CheckedChange != null)
					CheckedChange (this, new CheckedChangeEventArgs (value));
			}
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		internal override void PerformClick ()
		{
			Checked = !Checked;
			base.PerformClick ();
		}

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked)
			{
				IsChecked = isChecked;
			}

			public bool IsChecked { get; private set; }
		}
	}

	public partial class CheckBox : CompoundButton
	{
		public CheckBox (Context context)
			: base (context)
		{
		}
	}

	public partial class ImageView : View
	{
		internal int imageResource;

		public ImageView (Context context)
			: base (context)
		{
		}

		public void SetImageResource (int resId)
		{
			imageResource = resId;
		}

		/// <summary>
		/// Does nothing; Android applies the alpha, 0 to 255, to the image.
		/// </summary>
		public void SetAlpha (int alpha)
		{
		}
	}

	public partial class ImageButton : ImageView
	{
		public ImageButton (Context context)
			: base (context)
		{
		}
	}

	public partial class AdapterView : ViewGroup
	{
		public AdapterView (Context context)
			: base (context)
		{
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		internal void PerformItemClick (int position)
		{
			if (ItemClick != null)
				ItemClick (this, new ItemClickEventArgs (position));
		}

		public partial class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (int position)
			{
				Position = position;
			}

			public int Position { get; private set; }
		}
	}

	public partial class ListView : AdapterView
	{
		public ListView (Context context)
			: base (context)
		{
		}

		public BaseAdapter Adapter { get; set; }
	}

	public abstract partial class BaseAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }

		public abstract long GetItemId (int position);

		public abstract View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract partial class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this [int position] { get; }
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}

	public partial class Toast : Java.Lang.Object
	{
		string text;

		/// <summary>
		/// The duration is dropped, where Android shows the toast for a short or long time.
		/// </summary>
		public static Toast MakeText (Context context, string text, ToastLength duration)
		{
			return new Toast { text = text };
		}

		public static Toast MakeText (Context context, int resId, ToastLength duration)
		{
			return MakeText (context, context.Resources.GetString (resId), duration);
		}

		public void Show ()
		{
			Host.Current.Print ("toast: " + text);
		}
	}
}
