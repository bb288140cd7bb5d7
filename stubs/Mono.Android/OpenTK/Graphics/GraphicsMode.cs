// Stand-in for OpenTK.Graphics' GraphicsMode and ColorFormat (Xamarin's Android OpenTK): the surface format a game view asks for; there is no surface.
namespace OpenTK.Graphics
{
	public partial struct ColorFormat
	{
		public ColorFormat (int bpp)
		{
		}
	}

	public partial class GraphicsMode
	{
	}
}
