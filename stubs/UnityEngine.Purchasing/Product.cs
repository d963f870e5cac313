// Stand-in for Unity IAP: the only type the game reads is a store product's metadata; nothing is ever bought here.
namespace UnityEngine.Purchasing
{
	public class Product
	{
		public ProductMetadata metadata { get; }
	}

	public class ProductMetadata
	{
		public string isoCurrencyCode { get; }
	}
}
