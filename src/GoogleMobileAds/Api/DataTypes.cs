/*
 * Shared ad and in-app purchase types: purchase outcome codes, and a contract for a custom
 * purchase flow in which a purchase records its own resolution. A second contract covers the
 * default flow, which validates SKUs and finishes completed results, and enums give the ad type,
 * screen position and gender.
 */
using GoogleMobileAds;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public enum PurchaseResolutionType
	{
		Failure,
		Success,
		Cancelled,
		InvalidProduct,
	}

	public interface ICustomInAppPurchase
	{
		string ProductId { get; }

		void RecordResolution(PurchaseResolutionType resolution);
	}

	public interface ICustomInAppPurchaseProcessor
	{
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}

	public interface IInAppPurchaseResult
	{
		string ProductId { get; }

		void FinishPurchase();
	}

	public interface IDefaultInAppPurchaseProcessor
	{
		string AndroidPublicKey { get; }
		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
		bool IsValidPurchase(string sku);
	}
	public enum NativeAdType
	{
		CustomTemplate
	}
	
	public enum AdPosition
	{
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight,
		Center,
	}
	
	/// <summary>
	/// The values are explicit, so reordering the members keeps their integer codes.
	/// </summary>
	public enum Gender
	{
		Unknown = 0,
		Male = 1,
		Female = 2,
	}
}
