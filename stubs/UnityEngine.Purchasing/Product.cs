// Stand-in for Unity IAP: no store here, so nothing is paid. The builder's products are offered without store prices and
// each purchase ends failed (PaymentDeclined); only a test's own call, StandardPurchasingModule.Instance().useFakeStoreAlways
// = true (Unity's fake store), makes purchases go through.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable }
	public enum PurchaseProcessingResult { Complete }
	public enum PurchaseFailureReason { PurchasingUnavailable, ProductUnavailable, PaymentDeclined }

	public interface IPurchasingModule { }
	public interface IExtensionProvider { }

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		static readonly StandardPurchasingModule instance = new StandardPurchasingModule();
		public static StandardPurchasingModule Instance() { return instance; }
		public bool useFakeStoreAlways { get; set; }
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
		/// <summary>
		/// The module argument is ignored here, and AddProduct keeps only the id, dropping the
		/// product type that Unity stores in the definition.
		/// </summary>
		public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.Add(new ProductDefinition { id = id });
			return this;
		}
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			// OnInitialized gets null for the extensions, where Unity passes an extension
			// provider.
			listener.OnInitialized(new Store(listener, builder.products, StandardPurchasingModule.Instance().useFakeStoreAlways), null);
		}
	}

	class Store : IStoreController
	{
		readonly IStoreListener listener;
		readonly bool fake;
		public ProductCollection products { get; }

		public Store(IStoreListener listener, List<ProductDefinition> definitions, bool fake)
		{
			this.listener = listener;
			this.fake = fake;
			products = new ProductCollection(definitions.Select(d => new Product { definition = d, metadata = new ProductMetadata(), availableToPurchase = true }).ToList());
		}

		public void InitiatePurchase(Product product)
		{
			if (!fake)
			{
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				return;
			}
			product.transactionID = Guid.NewGuid().ToString();
			product.receipt = "{\"Store\":\"fake\",\"TransactionID\":\"" + product.transactionID + "\",\"Payload\":\"ThisIsFakeReceiptData\"}";
			listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
		}
	}

	public class ProductCollection
	{
		readonly List<Product> all;
		internal ProductCollection(List<Product> all) { this.all = all; }
		public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
	}

	public class Product
	{
		public ProductDefinition definition { get; internal set; }
		public ProductMetadata metadata { get; internal set; }
		public bool availableToPurchase { get; internal set; }
		public string receipt { get; internal set; }
		public string transactionID { get; internal set; }
	}

	public class ProductDefinition
	{
		public string id { get; internal set; }
	}

	public class ProductMetadata
	{
		public string localizedPriceString { get; } = "";
		public string isoCurrencyCode { get; } = "";
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; internal set; }
	}
}
