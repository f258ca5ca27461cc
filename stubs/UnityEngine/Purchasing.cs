// Stand-in for the store: Unity IAP's products and receipt validator (UnityEngine.Purchasing,
// UnityEngine.Purchasing.Security), the project's generated GooglePlayTangle and AppleTangle (here
// holding no key) and the store's billing. Billing answers unpaid: a receipt passes only once a
// test's own call has marked it paid, which stands in for the signature check made with the key.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
	public class ProductMetadata
	{
		public decimal localizedPrice { get; internal set; }
		public string isoCurrencyCode { get; internal set; }
	}

	public class Product
	{
		public ProductMetadata metadata { get; internal set; }
		public string receipt { get; internal set; }
	}

	/// <summary>Not part of Unity IAP: the store's billing as the host plays it. Buy hands back a
	/// product with a Google Play receipt for this app; MarkPaid is the test's call that pays it.</summary>
	public static class Billing
	{
		static readonly HashSet<string> paid = new HashSet<string>();
		static int orders;

		static Billing()
		{
			Engine.resetting += () =>
			{
				paid.Clear();
				orders = 0;
			};
		}

		public static Product Buy(string productId, decimal price, string currencyCode)
		{
			orders++;
			string json = JsonSerializer.Serialize(new { orderId = "order-" + orders, packageName = Application.identifier, productId, purchaseTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), purchaseState = 0, purchaseToken = "token-" + orders });
			string payload = JsonSerializer.Serialize(new { json, signature = "signature-" + orders });
			return new Product
			{
				metadata = new ProductMetadata { localizedPrice = price, isoCurrencyCode = currencyCode },
				receipt = JsonSerializer.Serialize(new { Store = "GooglePlay", TransactionID = "order-" + orders, Payload = payload })
			};
		}

		public static void MarkPaid(Product product)
		{
			paid.Add(PurchaseData(product.receipt));
		}

		/// <summary>The purchase data (the inner json) of a Unity IAP receipt.</summary>
		internal static string PurchaseData(string receipt)
		{
			string payload = JsonDocument.Parse(receipt).RootElement.GetProperty("Payload").GetString();
			return JsonDocument.Parse(payload).RootElement.GetProperty("json").GetString();
		}

		internal static bool IsPaid(string purchaseData)
		{
			return paid.Contains(purchaseData);
		}
	}
}

namespace UnityEngine.Purchasing.Security
{
	public interface IPurchaseReceipt
	{
		string transactionID { get; }
		string productID { get; }
		DateTime purchaseDate { get; }
	}

	public class GooglePlayReceipt : IPurchaseReceipt
	{
		public string productID { get; internal set; }
		public string transactionID { get; internal set; }
		public DateTime purchaseDate { get; internal set; }
	}

	public class IAPSecurityException : Exception
	{
		public IAPSecurityException(string message) : base(message)
		{
		}
	}

	public class GooglePlayTangle
	{
		public static byte[] Data()
		{
			return new byte[0];
		}
	}

	public class AppleTangle
	{
		public static byte[] Data()
		{
			return new byte[0];
		}
	}

	public class CrossPlatformValidator
	{
		readonly string appBundleId;

		public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
		{
			this.appBundleId = appBundleId;
		}

		/// <summary>Refuses a receipt that is not paid or that was made for another app.</summary>
		public IPurchaseReceipt[] Validate(string unityIAPReceipt)
		{
			string purchaseData = Billing.PurchaseData(unityIAPReceipt);
			JsonElement data = JsonDocument.Parse(purchaseData).RootElement;
			if (!Billing.IsPaid(purchaseData) || data.GetProperty("packageName").GetString() != appBundleId)
				throw new IAPSecurityException("Invalid receipt");
			return new IPurchaseReceipt[]
			{
				new GooglePlayReceipt
				{
					productID = data.GetProperty("productId").GetString(),
					transactionID = data.GetProperty("orderId").GetString(),
					purchaseDate = DateTimeOffset.FromUnixTimeMilliseconds(data.GetProperty("purchaseTime").GetInt64()).UtcDateTime
				}
			};
		}
	}
}
