// Stand-in for the AuditApp library's app-store side: the review callback and the "no store" event.
using System;
using AuditApp.Common;

namespace AuditApp.Android
{
	public class AndroidPlaystoreAudit
	{
		public static readonly AndroidPlaystoreAudit Instance = new AndroidPlaystoreAudit ();

		public event EventHandler AppStoreNotFound;

		public IReviewAppPlaystoreCallback OnReviewAppPlaystore { get; set; }

		internal void RaiseAppStoreNotFound ()
		{
			if (AppStoreNotFound != null) {
				AppStoreNotFound (this, EventArgs.Empty);
			}
		}
	}
}
