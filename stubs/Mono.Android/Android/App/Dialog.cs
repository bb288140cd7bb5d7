// Stand-in for Android.App.Dialog and AlertDialog: shown on the device; an AlertDialog's buttons and items get pseudo ids.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.App
{
	public partial class Dialog : Java.Lang.Object
	{
		internal bool cancelable = true;
		internal View content;

		public Dialog (Context context)
			: this (context, 0)
		{
		}

		/// <summary>
		/// The theme argument is dropped here. On Android it picks the dialog's style.
		/// </summary>
		public Dialog (Context context, int theme)
		{
			Context = context;
		}

		public Context Context { get; private set; }

		public bool IsShowing { get; private set; }

		public event EventHandler DismissEvent;

		public void SetContentView (int layoutResID)
		{
			SetContentView (new LayoutInflater (Context).Inflate (layoutResID, null));
		}

		public void SetContentView (View view)
		{
			content = view;
		}

		public View FindViewById (int id)
		{
			return content == null ? null : content.FindViewById (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T)FindViewById (id);
		}

		public void SetCancelable (bool flag)
		{
			cancelable = flag;
		}

		/// <summary>
		/// This does nothing here. On Android, a touch outside the dialog would then cancel it.
		/// </summary>
		public void SetCanceledOnTouchOutside (bool cancel)
		{
		}

		public void Show ()
		{
			if (IsShowing)
				return;
			IsShowing = true;
			Host.Current.Dialogs.Add (this);
			Host.Current.Print ("dialog: " + Summary);
		}

		public void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			Host.Current.Dialogs.Remove (this);
			if (DismissEvent != null)
				DismissEvent (this, EventArgs.Empty);
		}

		/// <summary>
		/// This only dismisses. Android's Cancel also raises the dialog's cancel event before
		/// dismissing it.
		/// </summary>
		public void Cancel ()
		{
			Dismiss ();
		}

		// What the device prints when the dialog shows.
		internal virtual string Summary {
			get { return content == null ? GetType ().Name : "(" + (content.layoutName ?? content.GetType ().Name) + ")"; }
		}
	}

	public partial class AlertDialog : Dialog
	{
		internal string title;
		internal string message;
		internal string[] items;
		internal EventHandler<DialogClickEventArgs> itemsHandler;
		// pseudo id ("positive", "negative", "neutral") -> (text, handler)
		internal readonly Dictionary<string, Tuple<string, EventHandler<DialogClickEventArgs>>> buttons = new Dictionary<string, Tuple<string, EventHandler<DialogClickEventArgs>>> ();

		protected AlertDialog (Context context)
			: base (context)
		{
		}

		internal override string Summary {
			get {
				string text = title ?? (content != null ? base.Summary : "");
				if (message != null)
					text += (text.Length > 0 ? " - " : "") + message;
				foreach (KeyValuePair<string, Tuple<string, EventHandler<DialogClickEventArgs>>> button in buttons)
					text += " [" + button.Key + ": " + button.Value.Item1 + "]";
				for (int i = 0; items != null && i < items.Length; i++)
					text += " [item" + i + ": " + items [i] + "]";
				return text;
			}
		}

		// Presses a button or item by its pseudo id; false if the dialog has none such.
		internal bool Press (string pseudoId)
		{
			int which;
			EventHandler<DialogClickEventArgs> handler;
			Tuple<string, EventHandler<DialogClickEventArgs>> button;
			if (buttons.TryGetValue (pseudoId, out button)) {
				which = pseudoId == "positive" ? -1 : pseudoId == "negative" ? -2 : -3;
				handler = button.Item2;
			} else if (items != null && pseudoId.StartsWith ("item") && int.TryParse (pseudoId.Substring (4), out which) && which >= 0 && which < items.Length) {
				handler = itemsHandler;
			} else {
				return false;
			}
			if (handler != null)
				handler (this, new DialogClickEventArgs (which));
			Dismiss ();
			return true;
		}

		public partial class Builder : Java.Lang.Object
		{
			readonly Context context;
			readonly AlertDialog dialog;

			public Builder (Context context)
			{
				this.context = context;
				dialog = new AlertDialog (context);
			}

			string Text (int resId)
			{
				return context.Resources.GetString (resId);
			}

			public Builder SetTitle (int titleId)
			{
				return SetTitle (Text (titleId));
			}

			public Builder SetTitle (string title)
			{
				dialog.title = title;
				return this;
			}

			public Builder SetMessage (int messageId)
			{
				return SetMessage (Text (messageId));
			}

			public Builder SetMessage (string message)
			{
				dialog.message = message;
				return this;
			}

			Builder SetButton (string pseudoId, string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.buttons [pseudoId] = Tuple.Create (text, handler);
				return this;
			}

			public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler)
			{
				return SetButton ("positive", Text (textId), handler);
			}

			public Builder SetNegativeButton (int textId, EventHandler<DialogClickEventArgs> handler)
			{
				return SetButton ("negative", Text (textId), handler);
			}

			public Builder SetItems (string[] items, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.items = items;
				dialog.itemsHandler = handler;
				return this;
			}

			/// <summary>
			/// This returns the same dialog on every call, while Android's Builder makes a new
			/// AlertDialog on each Create.
			/// </summary>
			public AlertDialog Create ()
			{
				return dialog;
			}

			public AlertDialog Show ()
			{
				dialog.Show ();
				return dialog;
			}
		}
	}
}
