// Stand-in for Unity IAP (UnityEngine.Purchasing); billing is not rebuilt. Its store answers
// unpaid: every purchase is declined unless a test has marked the next one paid.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable,
		NonConsumable,
		Subscription
	}

	public enum PurchaseProcessingResult
	{
		Complete,
		Pending
	}

	public enum PurchaseFailureReason
	{
		PurchasingUnavailable,
		ProductUnavailable,
		PaymentDeclined,
		UserCancelled,
		Unknown
	}

	public enum InitializationFailureReason
	{
		PurchasingUnavailable,
		NoProductsAvailable,
		AppNotKnown
	}

	public class ProductDefinition
	{
		public string id;

		public ProductType type;
	}

	public class Product
	{
		public ProductDefinition definition;
	}

	public class ProductCollection
	{
		internal List<Product> all = new List<Product>();

		public Product WithID(string id)
		{
			return all.Find(p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	public interface IExtensionProvider
	{
	}

	public interface IStoreController
	{
		ProductCollection products { get; }

		void InitiatePurchase(Product product);
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);

		void OnInitializeFailed(InitializationFailureReason error);

		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
	}

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	public class ConfigurationBuilder
	{
		internal ProductCollection products = new ProductCollection();

		public static ConfigurationBuilder Instance(StandardPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.all.Add(new Product { definition = new ProductDefinition { id = id, type = type } });
			return this;
		}
	}

	public static class UnityPurchasing
	{
		/// <summary>
		/// The product id of the last purchase asked for.
		/// </summary>
		public static string lastPurchase;

		private static bool payNext;

		/// <summary>
		/// For tests only: the next purchase goes through as paid.
		/// </summary>
		public static void MarkNextPurchasePaid()
		{
			payNext = true;
		}

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			// OnInitialized is called at once, inside Initialize, with null extensions, whereas
			// Unity IAP finishes initializing asynchronously and passes a real extension provider.
			listener.OnInitialized(new Store(listener, builder.products), null);
		}

		internal static void Reset()
		{
			lastPurchase = null;
			payNext = false;
		}

		private class Store : IStoreController
		{
			private IStoreListener listener;

			public ProductCollection products { get; private set; }

			public Store(IStoreListener listener, ProductCollection products)
			{
				this.listener = listener;
				this.products = products;
			}

			public void InitiatePurchase(Product product)
			{
				lastPurchase = product.definition.id;
				Debug.Log("Billing: purchase of " + lastPurchase + (payNext ? " paid" : " declined"));
				if (payNext)
				{
					payNext = false;
					// The Complete or Pending result is ignored here; Unity IAP keeps a Pending
					// purchase for later confirmation.
					listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
				}
				else
				{
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				}
			}
		}
	}
}
