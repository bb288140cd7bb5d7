// Stand-in for Org.Json.JSONObject of Mono.Android; the AdBuddiz binding imports its namespace.
namespace Org.Json
{
	public partial class JSONObject : Java.Lang.Object
	{
	}
}
