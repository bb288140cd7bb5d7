// Stand-in for the app store's billing service: it lists the products, a purchase never completes (unpaid) and nothing is ever owned.
using System.Collections.Generic;

namespace AppStore
{
	public class Product
	{
		public string Id { get; set; }
		public string Price { get; set; }
	}

	public class PurchaseResult
	{
		public bool Paid { get; set; }
		public string Message { get; set; }
	}

	public interface IBillingStore
	{
		IList<Product> GetProducts ();
		PurchaseResult Purchase (string productId);
		bool IsOwned (string productId);
	}

	public class UnpaidStore : IBillingStore
	{
		public IList<Product> GetProducts ()
		{
			return new List<Product> {
				new Product { Id = "no_ads", Price = "$0.99" },
				new Product { Id = "all_levels", Price = "$1.99" }
			};
		}

		public PurchaseResult Purchase (string productId)
		{
			return new PurchaseResult { Paid = false, Message = "Purchase not completed: no app store billing on this device" };
		}

		public bool IsOwned (string productId)
		{
			return false;
		}
	}

	public static class Billing
	{
		public static IBillingStore Store { get; set; } = new UnpaidStore ();
	}
}
