// Stand-in for the AuditApp library's store-review callback: true lets the library open the store itself.
namespace AuditApp.Common
{
	public interface IReviewAppPlaystoreCallback
	{
		bool OnReviewAppPlaystoreResponse ();
	}
}
