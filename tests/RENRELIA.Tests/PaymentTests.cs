/*
 * Check member data storage and the payment service against the scripted native layer.
 * Dictionaries and key lists cross the boundary as string arrays, and loaded data comes back as a
 * count followed by key and value pairs. An unanswered native purchase fails at once. An answer
 * that sends onPurchase from inside the native call completes the callback before Purchase
 * returns. Product infos combine per-handle getters with one packed item list, and Google product
 * infos arrive as plain strings with no result block.
 */
using System.Collections.Generic;
using com.evlerel.renrelia.unity;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class PaymentTests
    {
        [Fact]
        public void MemberDataIsSavedLoadedAndRemoved()
        {
            Start();
            RENRELIAMemberDataStorage.SaveMemberData(new Dictionary<string, string> { { "level", "9" }, { "class", "mage" } },
                Recorder.For<RENRELIAMemberDataStorage.RENRELIASaveMemberDataCB>(out Recorder saved));
            // Keys and values are sent as two parallel arrays in insertion order.
            Assert.Equal(new object[] { new[] { "level", "class" }, new[] { "9", "mage" } }, Call("renreliaSaveMemberData").Args[..2]);
            Answer("renreliaSaveMemberData", "onMemberDataSave", Result());
            Assert.Single(saved.Calls);

            RENRELIAMemberDataStorage.LoadMemberData(new List<string> { "level" }, Recorder.For<RENRELIAMemberDataStorage.RENRELIALoadMemberDataCB>(out Recorder loaded));
            Assert.Equal(new[] { "level" }, Call("renreliaLoadMemberData").Args[0]);
            // After the handle come one entry, then its key and value.
            Answer("renreliaLoadMemberData", "onMemberDataLoad", Values(new object[] { 1, "level", "9" }, Result()));
            Assert.Equal(new Dictionary<string, string> { { "level", "9" } }, loaded.Single("OnMemberDataLoad")[0]);

            RENRELIAMemberDataStorage.RemoveMemberData(new List<string> { "class" }, Recorder.For<RENRELIAMemberDataStorage.RENRELIARemoveMemberDataCB>(out Recorder removed));
            Assert.Equal(new[] { "class" }, Call("renreliaRemoveMemberData").Args[0]);
            Answer("renreliaRemoveMemberData", "onMemberDataRemove", Result());
            Assert.Single(removed.Calls);

            RENRELIAMemberDataStorage.LoadMemberDataFromMemberNo(55L, new List<string> { "level" }, Recorder.For<RENRELIAMemberDataStorage.RENRELIALoadMemberDataCB>(out Recorder other));
            // The member number precedes the key array.
            Assert.Equal(new object[] { 55L, new[] { "level" } }, Call("renreliaLoadMemberDataFromMemberNo").Args[..2]);
            // This load answers with its own message name but reaches the same OnMemberDataLoad
            // callback method.
            Answer("renreliaLoadMemberDataFromMemberNo", "onMemberDataFromMemberNoLoad", Values(new object[] { 1, "level", "30" }, Result()));
            Assert.Equal(new Dictionary<string, string> { { "level", "30" } }, other.Single("OnMemberDataLoad")[0]);
        }

        [Fact]
        public void PurchaseIsUnpaidUnlessTheTestPaysIt()
        {
            Start();
            // No answer is registered for renreliaPurchase here, so the call returns false and the
            // callback still receives exactly one unsuccessful result.
            Assert.False(RENRELIAPayment.Purchase("gem-100", Recorder.For<RENRELIAPayment.RENRELIAPurchaseCB>(out Recorder unpaid)));
            Assert.False(((RENRELIAResult)unpaid.Single("OnPurchase")[0]).IsSuccess());

            Assert.False(RENRELIAPayment.Purchase("gem-100", 66L, Recorder.For<RENRELIAPayment.RENRELIAPurchaseCB>(out Recorder gift)));
            // A gift purchase goes to a separate native method with the product id and the member
            // number.
            Assert.Equal(new object[] { "gem-100", 66L }, Call("renreliaPurchaseGift").Args[..2]);
            Assert.False(((RENRELIAResult)gift.Single("OnPurchase")[0]).IsSuccess());

            RenreliaNative.Answer("renreliaPurchase", args =>
            {
                // This is sent inside the native call, so the callback fires before Purchase
                // returns. args[1] is the callback handle, placed first as Answer would place it.
                Send("onPurchase", Values(new object[] { args[1] }, Result()));
                return true;
            });
            Assert.True(RENRELIAPayment.Purchase("gem-100", Recorder.For<RENRELIAPayment.RENRELIAPurchaseCB>(out Recorder paid)));
            Assert.True(((RENRELIAResult)paid.Single("OnPurchase")[0]).IsSuccess());
        }

        [Fact]
        public void ProductInfosAreLoadedWithTheirItems()
        {
            Start();
            RENRELIAPayment.LoadProductInfos(Recorder.For<RENRELIAPayment.RENRELIAProductInfosCB>(out Recorder recorder));
            // Each product getter is answered per handle, so handle 31 gives product-31.
            RenreliaNative.Answer("renreliaGetProductId", args => "product-" + args[0]);
            RenreliaNative.Answer("renreliaGetProductName", args => "Gems");
            RenreliaNative.Answer("renreliaGetProductDescription", args => "100 gems");
            RenreliaNative.Answer("renreliaGetProductInformation", args => "info");
            RenreliaNative.Answer("renreliaGetCurrency", args => "KRW");
            RenreliaNative.Answer("renreliaGetPrice", args => 1200.5);
            RenreliaNative.Answer("renreliaGetValidStartDate", args => "20260101");
            RenreliaNative.Answer("renreliaGetValidEndDate", args => "20261231");
            // The packed item list holds a count of 2, then seven fields per item: id, name,
            // provide type, use type, description, information and quantity.
            RenreliaNative.Answer("renreliaGetItemInfoList", args => RenreliaNative.Write(2, "gem", "Gem", 0, 1, "a gem", "shiny", 100, "box", "Box", 1, 0, "", "", 1));
            // After the handle comes one product, with handle 31.
            Answer("renreliaLoadProductInfos", "onProductInfosLoad", Values(new object[] { 1, 31 }, Result()));

            // The recorded method name is onProductInfos, in lower camel case.
            RENRELIAPaymentProductInfo product = Assert.Single((List<RENRELIAPaymentProductInfo>)recorder.Single("onProductInfos")[0]);
            Assert.Equal("product-31", product.GetProductID());
            Assert.Equal("Gems", product.GetProductName());
            Assert.Equal("100 gems", product.GetProductDescription());
            Assert.Equal("info", product.GetProductInformation());
            Assert.Equal("KRW", product.GetCurrency());
            Assert.Equal(1200.5, product.GetPrice());
            // Validity dates stay strings here, unlike the parsed message and mail dates.
            Assert.Equal("20260101", product.GetValidStartDate());
            Assert.Equal("20261231", product.GetValidEndDate());

            List<RENRELIAPaymentItemInfo> items = product.GetItemInfoList();
            Assert.Equal(2, items.Count);
            Assert.Equal("gem", items[0].GetItemID());
            Assert.Equal("Gem", items[0].GetItemName());
            // Provide type 0 maps to COIN and use type 1 to FOREVER. The second item's provide
            // type 1 maps to ITEM.
            Assert.Equal(RENRELIAPaymentItemInfo.RENRELIAItemProvideType.RENRELIA_ITEMPROVIDETYPE_COIN, items[0].GetItemProvideType());
            Assert.Equal(RENRELIAPaymentItemInfo.RENRELIAItemUseType.RENRELIA_ITEMUSETYPE_FOREVER, items[0].GetItemUseType());
            Assert.Equal("a gem", items[0].GetItemDescription());
            Assert.Equal("shiny", items[0].GetItemInfomation());
            Assert.Equal(100, items[0].GetItemQuantity());
            Assert.Equal(RENRELIAPaymentItemInfo.RENRELIAItemProvideType.RENRELIA_ITEMPROVIDETYPE_ITEM, items[1].GetItemProvideType());

            product.Dispose();
            // Disposing the product releases its handle 31.
            Assert.Equal(31, Call("renreliaReleaseObject").Args[0]);
        }

        [Fact]
        public void GoogleProductInfosRedeemAndTheRestOfThePaymentService()
        {
            Start();
            RENRELIAPayment.LoadGoogleIabProductInfos(new List<string> { "g1" }, Recorder.For<RENRELIAPayment.RENRELIAGoogleProductInfoCB>(out Recorder google));
            Assert.Equal(new[] { "g1" }, Call("renreliaLoadGoogleProductInfos").Args[0]);
            // There is no result block: after the handle come the count 1 and seven strings per
            // product, in the field order checked below.
            Answer("renreliaLoadGoogleProductInfos", "onGoogleProductInfosLoad", 1, "g1", "inapp", "$1", "Title", "Desc", "USD", "1000000");
            GoogleProductInfo info = Assert.Single((List<GoogleProductInfo>)google.Single("onProductInfos")[0]);
            Assert.Equal(new[] { "g1", "inapp", "$1", "Title", "Desc", "USD", "1000000" },
                new[] { info.mProductId, info.mType, info.mPrice, info.mTitle, info.mDescription, info.mCurrencyCode, info.mPriceAmountMicro });

            RENRELIAResult redeemed = null;
            // Redeem takes a plain delegate, so a lambda captures the result instead of a
            // Recorder.
            RENRELIAPayment.Redeem(new List<string> { "p1", "p2" }, result => redeemed = result);
            Assert.Equal(new[] { "p1", "p2" }, Call("renreliaRedeemWithGooglePromotion").Args[0]);
            // The redeem answer uses the onCompleted message name.
            Answer("renreliaRedeemWithGooglePromotion", "onCompleted", Result());
            Assert.True(redeemed.IsSuccess());

            RenreliaNative.Answer("renreliaGetPurchaseInfo", args => "purchase-info");
            RenreliaNative.Answer("renreliaIsReceivedRedeemBroadcast", args => true);
            RenreliaNative.Answer("renreliaClosePaymentService", args => true);
            // These three calls return the native value synchronously, with no callback.
            Assert.Equal("purchase-info", RENRELIAPayment.GetPurchaseInfo());
            Assert.True(RENRELIAPayment.IsReceivedRedeemBroadcast());
            Assert.True(RENRELIAPayment.ClosePaymentService());
        }
    }
}
