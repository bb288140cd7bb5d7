/*
 * Shop screen. The list shows the billing store's products followed by one row per bonus option.
 * Tapping a product buys it unless it is owned; once paid, ownership is copied into app flags and
 * preferences. Tapping a bonus row unlocks all levels if its condition holds. After a change the
 * adapter is replaced, so the rows redraw with the new state.
 */
using System;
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

		// the bonus rows after the products: all levels for free on the first day of the month, or for the 10 best players
		public static readonly int[] BonusOptions = {
			Resource.String.option_only_first_day_of_month,
			Resource.String.option_only_for_10_best_players
		};

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.ShopLayout);

			IList<Product> products = Billing.Store.GetProducts ();
			ListView productsListView = FindViewById<ListView> (Resource.Id.ProductsListView);
			productsListView.Adapter = new ShopListAdapter (this, products);
			productsListView.ItemClick += (sender, e) => {
				// Rows past the products are bonus rows: with 2 products, position 3 is option 1,
				// the top-10 bonus.
				if (e.Position >= products.Count) {
					TakeBonus (e.Position - products.Count);
					productsListView.Adapter = new ShopListAdapter (this, products);
					return;
				}
				Product product = products [e.Position];
				// Tapping an owned product does nothing.
				if (Billing.Store.IsOwned (product.Id)) {
					return;
				}

				PurchaseResult result = Billing.Store.Purchase (product.Id);
				if (result.Paid) {
					RestoreShoppingToPreferences (this);
					productsListView.Adapter = new ShopListAdapter (this, products);
				} else {
					// An unpaid purchase shows the store's message.
					Toast.MakeText (this, result.Message, ToastLength.Long).Show ();
				}
			};
		}

		public static bool BonusAvailable (MouseApp app, int option)
		{
			// Option 0 checks the device's local date. Any other option checks the user's rank, so
			// a UserPosition of 0 or above 10 fails.
			if (option == 0) {
				return DateTime.Today.Day == 1;
			}
			return app.UserPosition >= 1 && app.UserPosition <= 10;
		}

		private void TakeBonus (int option)
		{
			// The bonus can be taken once; after that, taps on bonus rows do nothing.
			if (app.UnlockAllBonus) {
				return;
			}
			if (BonusAvailable (app, option)) {
				app.SaveDataToPreferences ("UnlockAllBonus", true);
				app.UnlockAllBonus = true;
				app.RestoreAllPackages ();
			} else {
				// Otherwise the toast states the option's condition, taken from BonusOptions.
				Toast.MakeText (this, BonusOptions [option], ToastLength.Long).Show ();
			}
		}

		// store purchases -> preferences read by MouseApp and AssetReader; works only through activity (called on a new ShopActivity)
		public void RestoreShoppingToPreferences (BaseActivity activity)
		{
			// Ads is the inverse of owning the no-ads product. Both flags are saved, and then the
			// packages are restored.
			activity.app.Ads = !Billing.Store.IsOwned (ProductNoAds);
			activity.app.UnlockAll = Billing.Store.IsOwned (ProductAllLevels);
			activity.app.SaveDataToPreferences ("Ads", activity.app.Ads);
			activity.app.SaveDataToPreferences ("UnlockAll", activity.app.UnlockAll);
			activity.app.RestoreAllPackages ();
		}
	} //END CLASS
} //END NAMESPACE
