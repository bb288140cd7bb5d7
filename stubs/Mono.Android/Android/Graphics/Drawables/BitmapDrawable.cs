// Placeholder for the Android.Graphics.Drawables namespace, which the app imports and uses nothing from.
namespace Android.Graphics.Drawables
{
	public partial class BitmapDrawable : Java.Lang.Object
	{
	}
}
