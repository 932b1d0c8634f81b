using System;
using System.Collections.Generic;
using EVDANO.Renrelia;

public class RENRELIAPayment
{
	/// Product를 구매를 요청하는 메서드.
	public static bool Purchase(string productId, RENRELIAPurchaseCB callback)
	{
		RENRELIALog.Debug(string.Format("Purchase. Product ID : {0}", productId));
		
		// The callback is registered first so its handle can be passed to Java. The result arrives
		// later through that handle. The returned bool only reports what the Java request call
		// itself returned.
		int jniHandle = RENRELIACallbackHandler.RegisterCallback(callback);
		return renreliaPurchase(productId, jniHandle);
	}
	
	/// 제 3자에게 선물을 전달하는 메서드.
	public static bool Purchase(string productId, long receiverMemberNo, RENRELIAPurchaseCB callback)
	{
		RENRELIALog.Debug(string.Format("Purchase. Product ID : {0}, Member no : {1}", productId, receiverMemberNo));

		// This works like a normal purchase, with the receiver's member number passed to Java
		// unchanged.
		int jniHandle = RENRELIACallbackHandler.RegisterCallback(callback);
		return renreliaPurchaseGift(productId, receiverMemberNo, jniHandle);
	}
	
	/// 결제 서비스를 위해 등록된 전체 제품에 대한 정보를 요청하는 메서드.
	public static void LoadProductInfos(RENRELIAProductInfosCB callback)
	{
        RENRELIALog.Debug("Load product infos");
		
		int jniHandle = RENRELIACallbackHandler.RegisterCallback(callback);
		renreliaLoadProductInfos(jniHandle);
	}
	
	/// 복원을 위한 이전 결제에 대한 정보를 얻어야 하는 경우 호출하는 메서드
	public static string GetPurchaseInfo()
	{
		return Util.GetSystemString(renreliaGetPurchaseInfo());
	}

	/// Google In App Billing 서비스에 등록된 제품 정보를 요청하는 메서드. (android only)
	public static void LoadGoogleIabProductInfos(List<string> productIdList, RENRELIAGoogleProductInfoCB callback)
	{
		RENRELIALog.Debug(string.Format("Load Google product infos"));

		// The callback is registered before the list is read, so productIdList must not be null.
		int jniHandle = RENRELIACallbackHandler.RegisterCallback(callback);
		// The ids are copied into an array of the same length, keeping list order, because the
		// Java call takes a string array. An empty list sends an empty array.
		string[] productIds = new string[productIdList.Count];

		int i=0;
		foreach(string productId in productIdList)
		{
			productIds[i] = productId;
			i++;
		}

		renreliaLoadGoogleProductInfos(productIds, jniHandle);
	}
	
	/// redeem(android only)
	public static void Redeem(List<string> productIdList, Action<RENRELIAResult> callback)
	{
		RENRELIALog.Debug(string.Format("Redeem with Google promotion"));
		
		// Registration and the array copy work as in LoadGoogleIabProductInfos. Only the Java
		// method called differs.
		int jniHandle = RENRELIACallbackHandler.RegisterCallback(callback);
		string[] productIds = new string[productIdList.Count];
		
		int i=0;
		foreach(string productId in productIdList)
		{
			productIds[i] = productId;
			i++;
		}
		
		renreliaRedeemWithGooglePromotion(productIds, jniHandle);
	}

	/// renreliaIsReceivedRedeemBroadcast(android only)
	public static bool IsReceivedRedeemBroadcast()
	{
		return renreliaIsReceivedRedeemBroadcast();
	}

	/// 결제 서비스를 종료할 때 호출되어야 하는 메서드
	public static bool ClosePaymentService()
	{
		RENRELIALog.Debug("Close payment service");
		
		return renreliaClosePaymentService();
	}

	/// <summary>
	/// 제품 구매를 위한 response interface.
	/// </summary>
	public interface RENRELIAPurchaseCB
	{
		/// <summary>
		/// 제품 구매 요청에 대한 응답을 전달한다.
		/// </summary>
		void OnPurchase(RENRELIAResult result);
	}

	/// <summary>
	/// 제품 리스트 정보를 얻기 위한 response interface. RENRELIAPaymentProductInfo이 저장된 list를 전달한다.
	/// </summary>
	public interface RENRELIAProductInfosCB
	{
		void onProductInfos(List<RENRELIAPaymentProductInfo> productInfos, RENRELIAResult result);
	}

	/// <summary>
	/// 스토어 제품 정보를 얻기 위한 response interface. storeProductInfo이 저장된 리스트를 전달한다.
	/// </summary>
	public interface RENRELIAStoreProductInfoCB
	{
		void onProductInfos(List<StoreProductInfo> storeProductInfoList);
	}

	/// <summary>
	/// 구글 제품 정보를 얻기 위한 response interface. googleProductInfo이 저장된 리스트를 전달한다.
	/// </summary>
	public interface RENRELIAGoogleProductInfoCB
	{
		void onProductInfos(List<GoogleProductInfo> googleProductInfoList);
	}
	
	/// <summary>
	/// Each static wrapper opens its own RenreliaUnityPayment manager and disposes it when the call
	/// returns, so no static method keeps a manager between calls.
	/// </summary>
	private static bool renreliaPurchase(string productId, int handle)
	{
		using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityPayment"))
			return androidClass.CallStatic<bool>("renreliaPurchase", productId, handle);
	}

	private static bool renreliaPurchaseGift(string productId, long receiverMemberNo, int handle)
	{
		using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityPayment"))
			return androidClass.CallStatic<bool>("renreliaPurchaseGift", productId, receiverMemberNo,handle);
	}

	private static bool renreliaClosePaymentService()
	{
		using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityPayment"))
			return androidClass.CallStatic<bool>("renreliaClosePaymentService");
	}

	private static void renreliaLoadProductInfos (int handle)
	{
		using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityPayment"))
			androidClass.CallStatic("renreliaLoadProductInfos", handle);
	}

	private static void renreliaLoadGoogleProductInfos (string[] productIds, int handle)
	{
		using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityPayment"))
			androidClass.CallStatic("renreliaLoadGoogleProductInfos", productIds, handle);
	}

	private static void renreliaRedeemWithGooglePromotion (string[] productIds, int handle)
	{
		using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityPayment"))
			androidClass.CallStatic("renreliaRedeemWithGooglePromotion", productIds, handle);
	}

	private static bool renreliaIsReceivedRedeemBroadcast ()
	{
		using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityPayment"))
			return androidClass.CallStatic<bool>("renreliaIsReceivedRedeemBroadcast");
	}

	private static string renreliaGetPurchaseInfo()
	{
		using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityPayment"))
			return androidClass.CallStatic<string>("renreliaGetPurchaseInfo");
	}
}
