// Placeholder for the Android.Graphics.Drawables.Shapes namespace, which the app imports and uses nothing from.
namespace Android.Graphics.Drawables.Shapes
{
	public partial class RectShape : Java.Lang.Object
	{
	}
}
