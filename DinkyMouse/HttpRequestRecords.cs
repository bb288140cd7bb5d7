/*
 * Posts an account or scores request to the scores server on a background thread, then turns the
 * plain-text answer into preference updates, screen changes and toast messages. The constructor
 * splits the '&'-joined parameters into form fields. DoInBackground fills the answer field, and
 * OnPostExecute reads it afterwards on the UI thread, where AsyncTask runs it. answer is null when
 * the connection failed and empty when the server gave a non-success status. RegisterActivity
 * checks IsOnline before it calls Execute.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

using Android.OS;
using Android.Widget;

namespace DinkyMouse
{
	// sends a request (GC.requestAccountCreate, requestAccountUpdate, requestScoresRefresh) to the scores web site
	public class HttpRequestRecords : AsyncTask
	{
		private MouseApp app;
		private BaseActivity activity;
		private int request;
		private string url;
		private Dictionary<string, string> values = new Dictionary<string, string> ();
		private string answer;

		/// <summary>
		/// Without a request code the request is a scores refresh.
		/// </summary>
		public HttpRequestRecords (MouseApp app, string parameters, BaseActivity activity)
			: this (app, GC.requestScoresRefresh, parameters, activity)
		{
		}

		// parameters: &name=value pairs (values hold no '&'), sent form-encoded, so # and ^ reach the server
		public HttpRequestRecords (MouseApp app, int request, string parameters, BaseActivity activity)
		{
			this.app = app;
			this.request = request;
			this.activity = activity;
			url = app.Resources.GetString (Resource.String.scores_server_url);
			values ["request"] = request.ToString ();
			foreach (string pair in parameters.Split ('&')) {
				int i = pair.IndexOf ('=');
				if (i > 0) {
					values [pair.Substring (0, i)] = pair.Substring (i + 1);
				}
			}
		}

		public bool IsOnline ()
		{
			return Game.AppHelper.IsNetworkConnection (activity);
		}

		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] @params)
		{
			try {
				using (HttpClient client = new HttpClient ()) {
					// Any failure, this 20-second timeout included, ends in the catch below and
					// leaves answer null.
					client.Timeout = TimeSpan.FromSeconds (20);
					// Blocking on .Result happens on the AsyncTask worker thread, not the UI
					// thread.
					HttpResponseMessage response = client.PostAsync (url, new FormUrlEncodedContent (values)).Result;
					answer = response.IsSuccessStatusCode ? response.Content.ReadAsStringAsync ().Result : "";
				}
			} catch (Exception) {
				answer = null;
			}
			// The outcome travels in the answer field, not in the returned object.
			return null;
		}

		protected override void OnPostExecute (Java.Lang.Object result)
		{
			base.OnPostExecute (result);

			if (answer == null) {
				ShowMessage (Resource.String.no_web_site_connection);
				return;
			}
			// Stripping '\r' makes CRLF and LF answers split alike. The checks run top to bottom:
			// known duplicate errors, other errors on account requests, malformed answers, then
			// success. A refresh answer needs "OK", the world records, an integer and the hall of
			// fame, e.g. "OK\n<records>\n42\n<list>" gives four lines. An account answer needs
			// "OK" and a positive user id.
			string[] lines = answer.Replace ("\r", "").Split ('\n');
			if (lines [0] == "ERROR" && lines.Length > 1 && lines [1] == "duplicate_nick") {
				ShowMessage (Resource.String.duplicate_nick);
			} else if (lines [0] == "ERROR" && lines.Length > 1 && lines [1] == "duplicate_email") {
				ShowMessage (Resource.String.duplicate_email);
			} else if (lines [0] == "ERROR" && request != GC.requestScoresRefresh) {
				ShowMessage (request == GC.requestAccountCreate ? Resource.String.register_account_failed : Resource.String.update_account_failed);
			} else if (lines [0] != "OK" || lines.Length < 2 || (request == GC.requestScoresRefresh && (lines.Length < 4 || !Numbers.IsInt (lines [2])))) {
				ShowMessage (Resource.String.web_site_data_read_error);
			} else if (request == GC.requestScoresRefresh) {
				app.UpdateWorldRecords (lines [1]);
				app.SaveHallOfFameToPreferences (lines [3], Numbers.GetInt (lines [2]));
				ShowMessage (Resource.String.refresh_scores_success);
				// Only the hall of fame screen is redrawn with the new data; any other activity
				// just gets the toast.
				if (activity is HallOfFameActivity) {
					((HallOfFameActivity)activity).ShowHallOfFame ();
				}
			} else if (Numbers.GetInt (lines [1]) <= 0) {
				ShowMessage (Resource.String.web_site_data_read_error);
			} else {
				// The nick and e-mail saved are the form values that were sent, not values from
				// the answer. SendAccount always puts both into the parameters.
				app.SaveAccountToPreferences (Numbers.GetInt (lines [1]), values ["nick"], values ["email"]);
				if (request == GC.requestAccountCreate) {
					activity.RunActivity (typeof(RegisterSuccessActivity));
				} else {
					ShowMessage (Resource.String.update_account_success);
				}
			}
		}

		private void ShowMessage (int message)
		{
			Toast.MakeText (activity, message, ToastLength.Long).Show ();
		}
	}
}
