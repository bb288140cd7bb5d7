/*
 * Checks the shop on the console device by swapping the static Billing.Store before a Device
 * starts. Each test then reads the app's Ads and UnlockAll flags, its shared preferences, the
 * level states and the screen text. PaidStore records every purchase as owned and reports it back
 * through IsOwned. Each test starts from a fresh data folder, and Dispose puts the unpaid store
 * back so a paid store set by one test does not reach the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using AndroidDevice;
using AppStore;
using DinkyMouse;
using Xunit;
using static Tests.TestDevice;

namespace Tests
{
	// a store that takes the payment: set only by these tests
	class PaidStore : IBillingStore
	{
		public HashSet<string> Owned = new HashSet<string> ();

		public IList<Product> GetProducts ()
		{
			// Returns the unpaid store's list, so an item index in these tests means the same
			// product whichever store is set.
			return new UnpaidStore ().GetProducts ();
		}

		public PurchaseResult Purchase (string productId)
		{
			// Every purchase succeeds and is recorded; a repeated id leaves the set unchanged, and
			// IsOwned then reports it as owned.
			Owned.Add (productId);
			return new PurchaseResult { Paid = true, Message = "paid" };
		}

		public bool IsOwned (string productId)
		{
			return Owned.Contains (productId);
		}
	}

	public class ShopTests : IDisposable
	{
		public void Dispose ()
		{
			Billing.Store = new UnpaidStore ();
		}

		[Fact]
		public void FirstStartRestoresOwnedProducts ()
		{
			PaidStore store = new PaidStore ();
			store.Owned.Add (ShopActivity.ProductNoAds);
			store.Owned.Add (ShopActivity.ProductAllLevels);
			// This is set before the Device is built, so the owned products are already there when
			// the app starts.
			Billing.Store = store;

			Device device = new Device (NewDataDir ());
			device.Execute ("key back"); // the register screen opens on start
			MouseApp app = (MouseApp)device.App;
			Assert.False (app.Ads);
			Assert.True (app.UnlockAll);
			Assert.False (MouseApp.sharedPreferences.GetBoolean ("Ads", true));
			Assert.True (MouseApp.sharedPreferences.GetBoolean ("UnlockAll", false));
			Assert.All (app.Packages, p => Assert.True (p.Enabled));
			Assert.All (app.Packages.SelectMany (p => p.Levels), l => Assert.True (l.Enabled));
			device.Quit ();
		}

		[Fact]
		public void EveryStartAsksTheStoreSoHandEditedPreferencesAreSetBack ()
		{
			string dir = NewDataDir ();
			Device device = new Device (dir);
			MouseApp app = (MouseApp)device.App;
			app.SaveDataToPreferences ("Ads", false);
			app.SaveDataToPreferences ("UnlockAll", true);
			app.SaveDataToPreferences ("PurchaseCheckCounter", 7);
			device.Quit ();

			// The second start uses the same folder, and the asserts expect the hand-edited values
			// to be replaced by what the store reports.
			device = new Device (dir);
			app = (MouseApp)device.App;
			Assert.True (app.Ads);
			Assert.False (app.UnlockAll);
			Assert.True (MouseApp.sharedPreferences.GetBoolean ("Ads", false));
			Assert.Contains (app.Packages.SelectMany (p => p.Levels), l => !l.Enabled);
			device.Quit ();
		}

		[Fact]
		public void PaidPurchaseTurnsAdsOffAndShowsPurchased ()
		{
			Billing.Store = new PaidStore ();
			Device device = new Device (NewDataDir ());
			device.Execute ("key back"); // the register screen opens on start
			MouseApp app = (MouseApp)device.App;
			device.Execute ("tap BtnShop");
			device.Execute ("item ProductsListView 0");
			Assert.False (app.Ads);
			Assert.False (app.UnlockAll);
			Assert.Contains ("Purchased", device.Execute ("screen"));
			device.Quit ();
		}

		[Fact]
		public void UnpaidStoreLeavesProductUnbought ()
		{
			Device device = new Device (NewDataDir ());
			device.Execute ("key back"); // the register screen opens on start
			MouseApp app = (MouseApp)device.App;
			device.Execute ("tap BtnShop");
			string output = device.Execute ("item ProductsListView 1");
			// The expected text comes from calling the current store's Purchase directly, which
			// matches only if that store answers with the same message each time.
			Assert.Contains (Billing.Store.Purchase (ShopActivity.ProductAllLevels).Message, output);
			Assert.False (app.UnlockAll);
			Assert.True (app.Ads);
			Assert.Contains (app.Packages.SelectMany (p => p.Levels), l => !l.Enabled);
			Assert.DoesNotContain ("Purchased", device.Execute ("screen"));
			device.Quit ();
		}
	}
}
