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

		public override Product this [int position] {
			get { return products [position]; }
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override int Count {
			get { return products.Count; }
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			Product item = products [position];
			var view = (convertView ?? context.LayoutInflater.Inflate (
				Resource.Layout.ShopItemView, parent, false)) as RelativeLayout;
			ImageView productImage = view.FindViewById<ImageView> (Resource.Id.ProductImage);
			TextView productName = view.FindViewById<TextView> (Resource.Id.ProductName);
			TextView productPriceInfo = view.FindViewById<TextView> (Resource.Id.ProductPriceInfo);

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
