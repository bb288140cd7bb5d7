// Stand-in for the AuditApp library's opinion answer: the id and the comment the user sent.
using System;

namespace AuditApp.Android
{
	public class UserSuggestionEventArgs : EventArgs
	{
		public string UserId { get; set; }

		public string UserResponse { get; set; }
	}
}
