// Stand-in for OpenTK.FrameEventArgs (Xamarin's Android OpenTK): the argument of a game view's update and render calls.
using System;

namespace OpenTK
{
	public partial class FrameEventArgs : EventArgs
	{
	}
}
