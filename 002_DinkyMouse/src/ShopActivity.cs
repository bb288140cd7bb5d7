using System.Collections.Generic;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

using AppStore;

namespace DinkyMouse
{
	[Activity (Label = "Dinky Mouse", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
	public class ShopActivity : BaseActivity
	{
		public const string ProductNoAds = "no_ads";
		public const string ProductAllLevels = "all_levels";

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.ShopLayout);

			IList<Product> products = Billing.Store.GetProducts ();
			ListView productsListView = FindViewById<ListView> (Resource.Id.ProductsListView);
			productsListView.Adapter = new ShopListAdapter (this, products);
			productsListView.ItemClick += (sender, e) => {
				Product product = products [e.Position];
				if (Billing.Store.IsOwned (product.Id)) {
					return;
				}

				PurchaseResult result = Billing.Store.Purchase (product.Id);
				if (result.Paid) {
					RestoreShoppingToPreferences (this);
					productsListView.Adapter = new ShopListAdapter (this, products);
				} else {
					Toast.MakeText (this, result.Message, ToastLength.Long).Show ();
				}
			};
		}

		// store purchases -> preferences read by MouseApp and AssetReader; works only through activity (called on a new ShopActivity)
		public void RestoreShoppingToPreferences (BaseActivity activity)
		{
			activity.app.Ads = !Billing.Store.IsOwned (ProductNoAds);
			activity.app.UnlockAll = Billing.Store.IsOwned (ProductAllLevels);
			activity.app.SaveDataToPreferences ("Ads", activity.app.Ads);
			activity.app.SaveDataToPreferences ("UnlockAll", activity.app.UnlockAll);
			activity.app.RestoreAllPackages ();
		}
	} //END CLASS
} //END NAMESPACE
