/*
 * Wraps payment product data for the Unity side. StoreProductInfo and GoogleProductInfo are plain
 * holders of public string fields. RENRELIAPaymentProductInfo keeps only an integer number for a
 * product object held outside C#. Each of its getters passes that number to a same-named static
 * Java method of "RenreliaUnityPayment" and returns the answer, so nothing is cached.
 * GetItemInfoList parses one serialized string into RENRELIAPaymentItemInfo objects, which only
 * hold values set in their constructor. Call Dispose only after the last getter, because it
 * releases the Java class handle that every getter uses.
 */
using System;
using System.Collections.Generic;
using EVDANO.Renrelia;

public class StoreProductInfo
{
    public string mProductIdentifier;
    public string mPriceLocale;
    public string mPrice;
    public string mlocalizedDescription;
    public string mlocalizedTitle;
    public string mCurrencyCode;
    public string mCurrencyIsoCode;

	public StoreProductInfo ()
	{
	}
}

/// <summary>
/// mPriceAmountMicro is kept as a string like the other fields, so callers must parse it before
/// doing arithmetic.
/// </summary>
public class GoogleProductInfo
{
    public string mProductId;
    public string mType;
    public string mPrice;
    public string mTitle;
    public string mDescription;
    public string mCurrencyCode;
    public string mPriceAmountMicro;
	
	public GoogleProductInfo ()
	{
	}
}

public class RENRELIAPaymentProductInfo : IDisposable
{
	// RENRELIAPaymentProductInfo 객체를 찾기 위한 unique id (do not modify)
	private int productInfoNum;
	
	// Used in access to java class object
	private RENRELIAAndroidManager androidClass;
	
	// Member for RENRELIAPaymentProductInfo class.
	private string productID;
	private string productName;
	private string productDescription;
	private string poductInformation;
	private string currency;
	private double price;
	private string validStartDate;
	private string validEndDate;
	private List<RENRELIAPaymentItemInfo> itemInfos;
	
	/// <summary>
	/// Each instance opens its own RENRELIAAndroidManager, which stays open until Dispose.
	/// </summary>
	public RENRELIAPaymentProductInfo (int productInfoNum)
	{
		this.productInfoNum = productInfoNum;
		androidClass = new RENRELIAAndroidManager("RenreliaUnityPayment");
	}
	
	/// <summary>
	/// Frees two things: the native object behind productInfoNum and this instance's Java class
	/// handle.
	/// </summary>
	public void Dispose ()
	{
		// ndk object to release
		NativePluginManager.ReleaseObject (productInfoNum);

        //Release Java object member
		androidClass.Dispose();
	}
	
	/// <summary>
	/// String getters pass the Java result through Util.GetSystemString before returning it.
	/// </summary>
	public string GetProductID ()
	{
		return Util.GetSystemString(renreliaGetProductId(productInfoNum));
	}

	public string GetProductName ()
	{
		return Util.GetSystemString(renreliaGetProductName(productInfoNum));
	}

	public string GetProductDescription ()
	{
		return Util.GetSystemString(renreliaGetProductDescription(productInfoNum));
	}

	public string GetProductInformation ()
	{
		return Util.GetSystemString(renreliaGetProductInformation(productInfoNum));
	}

	public string GetCurrency ()
	{
		return Util.GetSystemString(renreliaGetCurrency(productInfoNum));
	}

	/// <summary>
	/// The price comes back as a double with no string conversion.
	/// </summary>
	public double GetPrice ()
	{
		return renreliaGetPrice(productInfoNum);
	}
	

	public string GetValidStartDate ()
	{
		return Util.GetSystemString(renreliaGetValidStartDate(productInfoNum));
	}

	public string GetValidEndDate ()
	{
		return Util.GetSystemString(renreliaGetValidEndDate(productInfoNum));
	}
	
	public List<RENRELIAPaymentItemInfo> GetItemInfoList ()
	{
        // The string holds an item count and then seven fields for each item, in this order: id,
        // name, provide type, use type, description, information and quantity. Each
        // Util.StringBuilder call takes renreliaReturn by ref and reads the next value, so a count
        // of 2 means 14 more reads.
        string renreliaReturn = Util.GetSystemString(renreliaGetItemInfoList(productInfoNum));

		List<RENRELIAPaymentItemInfo> returnList = new List<RENRELIAPaymentItemInfo>();
		int itemCount = 0;
		
		// When the count is 0 the loop does not run and the method returns an empty list.
		Util.StringBuilder.GetIntValue(ref renreliaReturn, ref itemCount );
		for (int i=0 ; i < itemCount ; i++)
		{
			string itemId = string.Empty;
			string itemName = string.Empty;
			int itemProvideType = 0;
			int itemUseType = 0;
			string itemDescription = string.Empty;
			string itemInformation = string.Empty;
			int itemQuantity = 0;
			
			// These reads must follow the sender's field order exactly. Swapping any two of them
			// would shift every later value into the wrong field.
			Util.StringBuilder.GetStringValue(ref renreliaReturn, ref itemId);
			Util.StringBuilder.GetStringValue(ref renreliaReturn, ref itemName);
			Util.StringBuilder.GetIntValue(ref renreliaReturn, ref itemProvideType);
			Util.StringBuilder.GetIntValue(ref renreliaReturn, ref itemUseType);
			Util.StringBuilder.GetStringValue(ref renreliaReturn, ref itemDescription);
			Util.StringBuilder.GetStringValue(ref renreliaReturn, ref itemInformation);
			Util.StringBuilder.GetIntValue(ref renreliaReturn, ref itemQuantity);
			
			returnList.Add(new RENRELIAPaymentItemInfo(itemId, itemName,
                                                  itemProvideType, itemUseType,
                                                  itemDescription, itemInformation,
                                                  itemQuantity));
		}
		return returnList;
			
	}
	

	#region RENRELIA EXTERNAL METHODS
	
	/// <summary>
	/// Each external method below forwards only the handle. All of them go through the androidClass
	/// that was opened in the constructor.
	/// </summary>
	private string renreliaGetProductId (int handle)
	{
        return androidClass.CallStatic<string>("renreliaGetProductId", handle);
	}
		
	private string renreliaGetProductName (int handle)
	{
        return androidClass.CallStatic<string>("renreliaGetProductName", handle);
	}

	private string renreliaGetProductDescription (int handle)
	{
        return androidClass.CallStatic<string>("renreliaGetProductDescription", handle);
	}
	
	private string renreliaGetProductInformation (int handle)
	{
        return androidClass.CallStatic<string>("renreliaGetProductInformation", handle);
	}

	private string renreliaGetCurrency (int handle)
	{
       return androidClass.CallStatic<string>("renreliaGetCurrency", handle);
	}

	private double renreliaGetPrice (int handle)
	{
        return androidClass.CallStatic<double>("renreliaGetPrice", handle);
	}
	
	private string renreliaGetValidStartDate (int handle)
	{
        return androidClass.CallStatic<string>("renreliaGetValidStartDate", handle);
	}
	
	private string renreliaGetValidEndDate (int handle)
	{
        return androidClass.CallStatic<string>("renreliaGetValidEndDate", handle);
	}
	
	private string renreliaGetItemInfoList (int handle)
	{
        return androidClass.CallStatic<string>("renreliaGetItemInfoList", handle);
	}
	#endregion
}

public class RENRELIAPaymentItemInfo
{
	public enum RENRELIAItemProvideType
	{
		/// <summary>
		/// Values from GetItemInfoList arrive as raw ints and are cast to this enum, so 0 means
		/// coin and 1 means item.
		/// </summary>
		RENRELIA_ITEMPROVIDETYPE_COIN = 0x00,
		RENRELIA_ITEMPROVIDETYPE_ITEM = 0x01
	}
	
	public enum RENRELIAItemUseType
	{
		RENRELIA_ITEMUSETYPE_ONCE = 0x00,
		RENRELIA_ITEMUSETYPE_FOREVER = 0x01
	}
	
	private string mItemID;
	private string mItemName;
	private RENRELIAItemProvideType mItemProvideType;
	private RENRELIAItemUseType mItemUseType;
	private string mItemDescription;
	private string mItemInfomation;
	private int mItemQuantity;

	public RENRELIAPaymentItemInfo (string itemId, string itemName, int itemProvideType,
	                           int itemUserType, string itemDescription,
	                           string itemInformation, int itemQuantity)
	{
		mItemID = itemId;
		mItemName = itemName;
		// These casts do not check their input. An int such as 2 is stored as an unnamed enum
		// value and not rejected.
		mItemProvideType = (RENRELIAItemProvideType)itemProvideType;
		mItemUseType = (RENRELIAItemUseType)itemUserType;
		mItemDescription = itemDescription;
		mItemInfomation = itemInformation;
		mItemQuantity = itemQuantity;
	}
	
	public string GetItemID ()
	{
		return mItemID;
	}
	
	public string GetItemName ()
	{
		return mItemName;
	}
	
	public RENRELIAItemProvideType GetItemProvideType ()
	{
		return mItemProvideType;
	}
	
	public RENRELIAItemUseType GetItemUseType ()
	{
		return mItemUseType;
	}
	
	public string GetItemDescription ()
	{
		return mItemDescription;
	}
	
	public string GetItemInfomation ()
	{
		return mItemInfomation;
	}
	
	public int GetItemQuantity ()
	{
		return mItemQuantity;
	}
}
