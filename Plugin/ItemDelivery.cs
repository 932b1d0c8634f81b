/*
 * Asks the Android plugin class RenreliaUnityItemDelivery for pending item deliveries, then
 * confirms which ones were handled. RequestItemDelivery registers a callback whose result carries
 * a transaction id, a list of item info and a receipt. FinishItemDelivery is then called with that
 * transaction id and the sequences of the items taken, and returns the plugin's bool.
 * RENRELIAItemInfo holds one item's fields.
 */
using System.Collections.Generic;
using EVDANO.Renrelia;

public class RENRELIAItemDelivery {
    public interface RENRELIARequestItemDeliveryCB {
        void OnRequestItemDelivery(RENRELIAResult result, long transactionId, List<RENRELIAItemInfo> itemInfoList, string receipt);
    }

    /// <summary>
    /// Fields are set only in the constructor and read only through getters, so an instance never
    /// changes.
    /// </summary>
    public class RENRELIAItemInfo {
        private string itemId;
        private long itemSequence;
        private int quantity;
        private string storeId;
        private long sentMemberNo;

        public RENRELIAItemInfo(string itemId, long itemSequence, int quantity, string storeId, long sentMemberNo) {
            this.itemId = itemId;
            this.itemSequence = itemSequence;
            this.quantity = quantity;
            this.storeId = storeId;
            this.sentMemberNo = sentMemberNo;
        }

        public string GetItemId() {
            return itemId;
        }

        public long GetItemSequence() {
            return itemSequence;
        }

        public int GetQuantity() {
            return quantity;
        }

        public string GetStoreId() {
            return storeId;
        }

        public long GetSentMemberNo() {
            return sentMemberNo;
        }

    }

    public static void RequestItemDelivery(RENRELIARequestItemDeliveryCB callback) {
        RENRELIALog.Debug("Request item delivery");
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        renreliaRequestItemDelivery(handle);
    }

    /// <summary>
    /// Copies the list into a long array in list order, so [5, 9] becomes {5, 9}. An empty list
    /// gives a zero-length array, and a null list throws NullReferenceException when Count is read.
    /// </summary>
    public static bool FinishItemDelivery(long transactionId, List<long> itemSequences) {
        RENRELIALog.Debug("Finish item delivery");
        long[] seqList = new long[itemSequences.Count];

        int loop = 0;
        foreach (long itemSeq in itemSequences) {
            seqList[loop] = itemSeq;
            ++loop;
        }

        return renreliaFinishItemDelivery(transactionId, seqList, seqList.Length);
    }

    #region Wrapper RENRELIA API
    /// <summary>
    /// Each wrapper creates a manager for one call and disposes it in the using block.
    /// </summary>
    static private void renreliaRequestItemDelivery(int handle) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityItemDelivery")) {
            class_.CallStatic("renreliaRequestItemDelivery", handle);
        }
    }

	static private bool renreliaFinishItemDelivery(long transactionId, long[] itemSequenceList, int count) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityItemDelivery")) {
        	return class_.CallStatic<bool>("renreliaFinishItemDelivery", transactionId, itemSequenceList);
        }
    }
    #endregion
}
