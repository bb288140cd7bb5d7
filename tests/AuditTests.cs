/*
 * Drives the app's rating prompt on a device with its own temporary data directory. A prompt left
 * with back and then a second prompt, answered with the opinion item and a typed comment, must
 * send exactly one intent line carrying the ticket subject and the comment.
 */
using System.IO;
using DinkyMouse;
using Xunit;

public class AuditTests
{
	[Fact]
	public void OpinionPathSendsOneEmailWithTicketSubjectAndComment ()
	{
		string dir = Path.Combine (Path.GetTempPath (), "audit-test-" + Path.GetRandomFileName ());
		var device = new AndroidDevice.Device (dir);
		try {
			// A prompt left with back, then a second one: the answer must reach the app once.
			((BaseActivity)device.TopActivity).AuditAppPrompt ();
			device.Execute ("key back");
			((BaseActivity)device.TopActivity).AuditAppPrompt ();
			Assert.Contains ("Enjoyed playing Dinky Mouse?", device.Execute ("screen"));

			device.Execute ("tap item1");
			device.Execute ("type intercept_suggestion_comment Nice maze");
			string sent = device.Execute ("tap intercept_suggestion_done");
			Assert.Contains ("DinkyMouse#Ticket#0#", sent);
			Assert.Contains ("Nice maze", sent);
			Assert.Single (sent.Split ('\n'), line => line.Contains ("intent:"));
		} finally {
			// Quit runs before the directory is deleted, and both sit in finally so a failed
			// assertion still cleans up.
			device.Quit ();
			Directory.Delete (dir, true);
		}
	}
}
