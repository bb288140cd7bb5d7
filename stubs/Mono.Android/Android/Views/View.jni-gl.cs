// Stand-in for Android.Views.View's IsShown, which the banner ads use: the view and its parents are visible, on a shown screen.
namespace Android.Views
{
	public partial class View
	{
		public bool IsShown {
			get {
				for (View view = this; view != null; view = view.Parent) {
					if (view.Visibility != ViewStates.Visible)
						return false;
				}
				return InShownActivity;
			}
		}
	}
}
