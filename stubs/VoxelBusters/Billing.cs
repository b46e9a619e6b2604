// Stand-in for the VoxelBusters native billing plugin. There is no store: a purchase ends with a
// failed transaction and a restore with none. Only a test's own call to AnswerPaidForTest makes
// it answer paid. The product list is settings data that ships with the player
// (billing-products.txt, one product id a line).
using System;
using System.IO;
using System.Linq;
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
	public enum eBillingTransactionState { PURCHASED, FAILED }
	public enum eBillingTransactionVerificationState { SUCCESS, FAILED }

	public class BillingProduct
	{
		public string ProductIdentifier { get; internal set; }
	}

	public class BillingTransaction
	{
		public string ProductIdentifier { get; internal set; }
		public eBillingTransactionState TransactionState { get; internal set; }
		public eBillingTransactionVerificationState VerificationState { get; internal set; }
	}

	public class BillingSettings
	{
		BillingProduct[] products;

		public BillingProduct[] Products => products ??= File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "billing-products.txt"))
			.Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#"))
			.Select(id => new BillingProduct { ProductIdentifier = id }).ToArray();
	}

	public static class NPSettings
	{
		public static BillingSettings Billing { get; } = new BillingSettings();
	}

	public static class NPBinding
	{
		public static Billing Billing { get; } = new Billing();
	}

	public class Billing
	{
		public delegate void RequestForBillingProductsCompletion(BillingProduct[] _regProductsList, string _error);
		public delegate void BuyProductCompletion(BillingTransaction _transaction);
		public delegate void RestorePurchasesCompletion(BillingTransaction[] _transactions, string _error);

		public static event RequestForBillingProductsCompletion DidFinishRequestForBillingProductsEvent;
		public static event BuyProductCompletion DidFinishProductPurchaseEvent;
		public static event RestorePurchasesCompletion DidFinishRestoringPurchasesEvent;

		static bool paid;
		static string[] owned = new string[0];

		static Billing()
		{
			Engine.ResetServices += () =>
			{
				paid = false;
				owned = new string[0];
				DidFinishRequestForBillingProductsEvent = null;
				DidFinishProductPurchaseEvent = null;
				DidFinishRestoringPurchasesEvent = null;
			};
		}

		/// <summary>For tests only: the store answers paid, and a restore returns the products owned.</summary>
		public static void AnswerPaidForTest(params string[] ownedProducts)
		{
			paid = true;
			owned = ownedProducts;
		}

		public virtual void RequestForBillingProducts(BillingProduct[] _billingProducts)
		{
			Engine.Log("billing products requested");
			DidFinishRequestForBillingProductsEvent?.Invoke(_billingProducts, null);
		}

		public virtual void BuyProduct(BillingProduct _product)
		{
			Engine.Log("billing buy " + _product.ProductIdentifier + (paid ? " paid" : " unpaid"));
			var state = paid ? eBillingTransactionState.PURCHASED : eBillingTransactionState.FAILED;
			var check = paid ? eBillingTransactionVerificationState.SUCCESS : eBillingTransactionVerificationState.FAILED;
			DidFinishProductPurchaseEvent?.Invoke(new BillingTransaction
			{ ProductIdentifier = _product.ProductIdentifier, TransactionState = state, VerificationState = check });
		}

		public virtual void RestorePurchases()
		{
			var restored = paid ? owned.Select(id => new BillingTransaction
			{
				ProductIdentifier = id,
				TransactionState = eBillingTransactionState.PURCHASED,
				VerificationState = eBillingTransactionVerificationState.SUCCESS
			}).ToArray() : new BillingTransaction[0];
			Engine.Log("billing restore " + restored.Length);
			DidFinishRestoringPurchasesEvent?.Invoke(restored, paid ? null : "no purchases to restore");
		}
	}

	// Types that the plugin's demo scripts name in their fields.
	[Flags] public enum NotificationType { None = 0, Badge = 1, Sound = 2, Alert = 4 }
	public enum eLeaderboardTimeScope { TODAY, WEEK, ALL_TIME }
	public class Leaderboard { }
	public class AddressBookContact { }
}

namespace VoxelBusters.NativePlugins.Demo
{
	/// <summary>Base of the plugin's demo screens for features that are turned off.</summary>
	public class NPDisabledFeatureDemo : MonoBehaviour { }
}

namespace VoxelBusters.Utility
{
	public static class StringExtensions
	{
		public static string GetPrintableString(this string _string) => _string ?? "null";
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class EnumMaskFieldAttribute : Attribute
	{
		public EnumMaskFieldAttribute(Type _targetType) { }
	}

	public class GUIScrollView { }
}
