// Placeholder for the Javax.Microedition.Khronos.Opengles namespace, which the app imports and uses nothing from.
namespace Javax.Microedition.Khronos.Opengles
{
	public partial interface IGL10 : Android.Runtime.IJavaObject
	{
	}
}
