/*
 * Adapter for the shop list: the products come first, then one row per ShopActivity.BonusOptions
 * entry. Product rows show the no-ads or all-levels look, with either "purchased" or the price and
 * a buy label. Bonus rows show "used", a free offer when the condition holds today, or the
 * condition text. Each GetView call builds its row from the current store and app state.
 */
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Android.App;

using AppStore;

namespace DinkyMouse
{
	public class ShopListAdapter : BaseAdapter<Product>
	{
		protected Activity context;
		protected IList<Product> products = new List<Product> ();
		public ShopListAdapter (Activity context, IList<Product> products)
		{
			this.context = context;
			this.products = products;
		}

		// a bonus row has no product
		public override Product this [int position] {
			get { return position < products.Count ? products [position] : null; }
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override int Count {
			// For example, 2 products plus 2 bonus options give 4 rows.
			get { return products.Count + ShopActivity.BonusOptions.Length; }
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			// A recycled row is reused, and every field is set again below. The row layout's root
			// must be a RelativeLayout for the cast to give a view.
			var view = (convertView ?? context.LayoutInflater.Inflate (
				Resource.Layout.ShopItemView, parent, false)) as RelativeLayout;
			ImageView productImage = view.FindViewById<ImageView> (Resource.Id.ProductImage);
			TextView productName = view.FindViewById<TextView> (Resource.Id.ProductName);
			TextView productPriceInfo = view.FindViewById<TextView> (Resource.Id.ProductPriceInfo);

			if (position >= products.Count) {
				MouseApp app = (MouseApp)context.ApplicationContext;
				// The bonus index is the position past the products, the same mapping ShopActivity
				// uses on a click.
				int option = position - products.Count;
				productImage.SetImageResource (Resource.Drawable.UnLock);
				productName.SetText (Resource.String.bonus_all_levels);
				if (app.UnlockAllBonus) {
					productPriceInfo.SetText (Resource.String.used);
				} else {
					productPriceInfo.SetText (ShopActivity.BonusAvailable (app, option) ? Resource.String.all_levels_for_free : ShopActivity.BonusOptions [option]);
				}
				return view;
			}
			Product item = products [position];
			// Any product id other than no_ads is shown as the all-levels product.
			bool noAds = item.Id == ShopActivity.ProductNoAds;
			productImage.SetImageResource (noAds ? Resource.Drawable.Ads : Resource.Drawable.UnLock);
			productName.SetText (noAds ? Resource.String.product_no_ads : Resource.String.product_all_levels);
			if (Billing.Store.IsOwned (item.Id)) {
				productPriceInfo.SetText (Resource.String.purchased);
			} else {
				productPriceInfo.SetText (item.Price + " - " + context.Resources.GetString (Resource.String.buy_now), TextView.BufferType.Normal);
			}
			return view;
		}
	}
}
