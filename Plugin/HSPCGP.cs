using System.Collections.Generic;
using EVDANO.Renrelia;

/// <summary>
/// 게임 프로모션 API
/// </summary>
public class HSPCGP
{
    /// <summary>
    /// 진행 중인 이벤트 유무 및 보상상태 콜백 인터페이스
    /// </summary>
    public interface RENRELIACheckPromotionCB
    {
        /// <summary>
        /// 프로모션이 존재하는지를 확인하는 콜백 interface
        /// </summary>
        /// <param name="promotionState">Promotion 상태</param>
        /// <param name="result">결과 RENRELIAResult</param>
        void OnCheckPromotion(RENRELIAPromotionState promotionState, RENRELIAResult result);
    }

    /// <summary>
    /// 프로모션 정보와 보상상태 여부 콜백 인터페이스
    /// </summary>
    public interface RENRELIACheckPromotionMapCB
    {
        /// <summary>
        /// 프로모션이 존재하는지를 확인하는 콜백 interface
        ///  key: 프로모션 번호
        ///  value: 프로모션 보상 상태 (RENRELIA_CGP_NONE = 0, RENRELIA_CGP_PROMOTION_EXISTS = 1, 
        ///  RENRELIA_CGP_REWARD_REQUIRED = 2, RENRELIA_CGP_PROMOTION_REWARD_EXISTS = 3)
        /// </summary>
        /// <param name="promotionStateMap">Promotion 상태</param>
        /// <param name="renreliaResult">결과 RENRELIAResult</param>
        void OnCheckPromotion(Dictionary<int, int> promotionStateMap, RENRELIAResult renreliaResult);
    }

    /// <summary>
    /// 프로모션 커스텀 데이터 전송 결과 콜백 인터페이스
    /// </summary>
    public interface RENRELIASendCustomDataCB
    {
        /// <summary>
        /// 커스텀 데이터 전송 결과 콜백
        /// </summary>
        /// <param name="result">결과 RENRELIAResult</param>
        void OnSendCustomData(RENRELIAResult result);
    }

    /// <summary>
    /// 프로모션 상태
    /// </summary>
    public enum RENRELIAPromotionState
    {
        /// <summary>
        /// 프로모션/보상 없음
        /// </summary>
        RENRELIA_CGP_NONE = 0,

        /// <summary>
        /// 보상전 프로모션만 있음
        /// </summary>
        RENRELIA_CGP_PROMOTION_EXISTS = 1,

        /// <summary>
        /// 프로모션완료 보상전
        /// </summary>
        RENRELIA_CGP_REWARD_REQUIRED,

        /// <summary>
        /// 다른프로모션완료 보상전
        /// </summary>
        RENRELIA_CGP_PROMOTION_REWARD_EXISTS,
    }

    /// <summary>
    /// 프로모션 타입
    /// </summary>
    public enum RENRELIAPromotionType
    {
        /// <summary>
        /// 이벤트형
        /// </summary>
        PROMOTION = 1,

        /// <summary>
        /// 보상형
        /// </summary>
        REWARD,

        /// <summary>
        /// 설치보상
        /// </summary>
        INSTALL_REWARD
    }

    /// <summary>
    /// 프로모션 shape 타입
    /// </summary>
    public enum RENRELIAShapeType
    {
        /// <summary>
        /// 일반형
        /// </summary>
        NORMAL = 0,

        /// <summary>
        /// 이벤트 종료형
        /// </summary>
        ENDING = 1,

        /// <summary>
        /// 캐릭터과금형
        /// </summary>
        FREECHARGE = 2
    }

    /// <summary>
    /// 현재 시점의 진행중인 프로모션 정보
    /// </summary>
    public class RENRELIAPromotionInfo : System.IDisposable
    {
        private int promotionInfoNum;
        private RENRELIAAndroidManager androidClass;

        public RENRELIAPromotionInfo(int promotionInfoNum)
        {
            this.promotionInfoNum = promotionInfoNum;

            // Each instance keeps one manager for its whole lifetime. The static helpers below
            // instead create and dispose a manager on every call.
            androidClass = new RENRELIAAndroidManager("RenreliaUnityCgp");
        }

        public void Dispose()
        {
            // The native object is released first, then the manager that made the calls. No getter
            // may be used after this, since the number no longer refers to a live native object.
            NativePluginManager.ReleaseObject(promotionInfoNum);

            androidClass.Dispose();
        }

        /// <summary>
        /// 프로모션 ID
        /// </summary>
        public int GetPromotionId()
        {
            return renreliaGetPromotionId(promotionInfoNum);
        }

        /// <summary>
        /// 프로모션 타입 코드.
        /// </summary>
        public int GetTypeCode()
        {
            return renreliaGetPromotionTypeCode(promotionInfoNum);
        }

        /// <summary>
        /// 이벤트 참여하러 가기 URL
        /// </summary>
        public string GetEventUrl(bool isInstall = false)
        {
            // isInstall is passed to the native side unchanged. The default false keeps calls
            // without the argument on the non-install value.
            return Util.GetSystemString(renreliaGetPromoEventUrl(promotionInfoNum, isInstall));
        }

        /// <summary>
        /// 보상 코드.
        /// </summary>
        public string GetRewardCode(bool isInstall = false)
        {
            return Util.GetSystemString(renreliaGetPromoRewardCode(promotionInfoNum, isInstall));
        }

        /// <summary>
        /// 보상 값.
        /// </summary>
        public int GetRewardValue(bool isInstall = false)
        {
            return renreliaGetPromoRewardValue(promotionInfoNum, isInstall);
        }

        /// <summary>
        /// 배너 기회형 이벤트 말풍선 텍스트.
        /// </summary>
        public string GetBubbleText(bool isInstall = false)
        {
            return Util.GetSystemString(renreliaGetPromoBubbleText(promotionInfoNum, isInstall));
        }

        /// <summary>
        /// 배너 기회형 이벤트 버튼 URL.
        /// </summary>
        public string GetButtonUrl(bool isInstall = false)
        {
            return Util.GetSystemString(renreliaGetPromoButtonUrl(promotionInfoNum, isInstall));
        }

        /// <summary>
        /// 프로모션 배너 문자열 리스소 포트레이트 url
        /// </summary>
        /// <param name="isInstall"></param>
        /// <returns></returns>
        public string GetPromotionBannerPortUrl(bool isInstall = false)
        {
            return Util.GetSystemString(renreliaGetPromoBannerPortUrl(promotionInfoNum, isInstall));
        }

        /// <summary>
        /// 프로모션 배너 문자열 리스소 랜드스케이프 url
        /// </summary>
        /// <param name="isInstall"></param>
        /// <returns></returns>
        public string GetPromotionBannerLandUrl(bool isInstall = false)
        {
            return Util.GetSystemString(renreliaGetPromoBannerLandUrl(promotionInfoNum, isInstall));
        }

        #region Native Interface
        /// <summary>
        /// These wrappers use the instance's own manager, so they work only between construction
        /// and Dispose.
        /// </summary>
        int renreliaGetPromotionId(int promotionInfoNum)
        {
            return androidClass.CallStatic<int>("renreliaGetPromotionId", promotionInfoNum);
        }
        int renreliaGetPromotionTypeCode(int promotionInfoNum)
        {
            return androidClass.CallStatic<int>("renreliaGetPromotionTypeCode", promotionInfoNum);
        }
        string renreliaGetPromoEventUrl(int promotionInfoNum, bool isInstall)
        {
            return androidClass.CallStatic<string>("renreliaGetPromoEventUrl", promotionInfoNum, isInstall);
        }
        string renreliaGetPromoRewardCode(int promotionInfoNum, bool isInstall)
        {
            return androidClass.CallStatic<string>("renreliaGetPromoRewardCode", promotionInfoNum, isInstall);
        }
        int renreliaGetPromoRewardValue(int promotionInfoNum, bool isInstall)
        {
            return androidClass.CallStatic<int>("renreliaGetPromoRewardValue", promotionInfoNum, isInstall);
        }
        string renreliaGetPromoBubbleText(int promotionInfoNum, bool isInstall)
        {
            return androidClass.CallStatic<string>("renreliaGetPromoBubbleText", promotionInfoNum, isInstall);
        }
        string renreliaGetPromoButtonUrl(int promotionInfoNum, bool isInstall)
        {
            return androidClass.CallStatic<string>("renreliaGetPromoButtonUrl", promotionInfoNum, isInstall);
        }
        string renreliaGetPromoBannerPortUrl(int promotionInfoNum, bool isInstall)
        {
            return androidClass.CallStatic<string>("renreliaGetPromoBannerPortUrl", promotionInfoNum, isInstall);
        }
        string renreliaGetPromoBannerLandUrl(int promotionInfoNum, bool isInstall)
        {
            return androidClass.CallStatic<string>("renreliaGetPromoBannerLandUrl", promotionInfoNum, isInstall);
        }
        #endregion
    }

    public class RENRELIAPromotionItem : System.IDisposable
    {
        private int promotionItemNum;
        private RENRELIAAndroidManager androidClass;

        /// <summary>
        /// promotionItemNum comes from the list string parsed in
        /// GetPromotionInfo(RENRELIAShapeType).
        /// </summary>
        public RENRELIAPromotionItem(int promotionItemNum)
        {
            this.promotionItemNum = promotionItemNum;

            // Same ownership rule as RENRELIAPromotionInfo: this object holds its own manager
            // until Dispose.
            androidClass = new RENRELIAAndroidManager("RenreliaUnityCgp");
        }
        public void Dispose()
        {
            // Releases the native item. Launch or Complete calls that take this item must happen
            // before this point.
            NativePluginManager.ReleaseObject(promotionItemNum);
            androidClass.Dispose();
        }

        /// <summary>
        /// 프로모션 아이템 고유번호
        /// </summary>
        public int GetRENRELIAPromotionItemId()
        {
            // Returns the stored number with no native call. Launch and Complete use it to tell
            // the native side which item is meant.
            return promotionItemNum;
        }

        /// <summary>
        /// 프로모션 ID
        /// </summary>
        public int GetPromotionId()
        {
            return renreliaGetPromoItemPromotionId(promotionItemNum);
        }

        /// <summary>
        /// 프로모션 타입
        /// </summary>
        public int GetPromotionType()
        {
            return renreliaGetPromoItemPromotionType(promotionItemNum);
        }

        /// <summary>
        /// 이벤트 참여하러 가기 URL
        /// </summary>
        public string GetEventUrl()
        {
            // Unlike RENRELIAPromotionInfo, the item getters return the string exactly as the
            // native call gives it, without Util.GetSystemString.
            return renreliaGetPromoItemEventUrl(promotionItemNum);
        }

        /// <summary>
        /// 보상 코드.
        /// </summary>
        public string GetRewardCode()
        {
            return renreliaGetPromoItemRewardCode(promotionItemNum);
        }

        /// <summary>
        /// 보상 값.
        /// </summary>
        public int GetRewardValue()
        {
            return renreliaGetPromoItemRewardValue(promotionItemNum);
        }

        /// <summary>
        /// 배너 기회형 이벤트 말풍선 텍스트.
        /// </summary>
        public string GetBubbleText()
        {
            return renreliaGetPromoItemBubbleText(promotionItemNum);
        }

        /// <summary>
        /// 배너 기회형 이벤트 버튼 URL.
        /// </summary>
        public string GetButtonUrl()
        {
            return renreliaGetPromoItemButtonUrl(promotionItemNum);
        }

        /// <summary>
        /// 프로모션 배너 문자열 리스소 포트레이트 url
        /// </summary>
        /// <returns></returns>
        public string GetPromotionBannerPortUrl()
        {
            return renreliaGetPromoItemBannerPortUrl(promotionItemNum);
        }

        /// <summary>
        /// 프로모션 배너 문자열 리스소 랜드스케이프 url
        /// </summary>
        /// <returns></returns>
        public string GetPromotionBannerLandUrl()
        {
            return renreliaGetPromoItemBannerLandUrl(promotionItemNum);
        }

        /// <summary>
        /// 프로모션 타입 코드.
        /// </summary>
        public int GetTypeCode()
        {
            return renreliaGetPromoItemPromotionTypeCode(promotionItemNum);
        }

        #region Native Interface
        int renreliaGetPromoItemPromotionId(int promotionItemNum)
        {
            return androidClass.CallStatic<int>("renreliaGetPromoItemPromotionId", promotionItemNum);
        }
        int renreliaGetPromoItemPromotionType(int promotionItemNum)
        {
            return androidClass.CallStatic<int>("renreliaGetPromoItemPromotionType", promotionItemNum);
        }
        int renreliaGetPromoItemPromotionTypeCode(int promotionItemNum)
        {
            return androidClass.CallStatic<int>("renreliaGetPromoItemPromotionTypeCode", promotionItemNum);
        }
        string renreliaGetPromoItemEventUrl(int promotionItemNum)
        {
            return androidClass.CallStatic<string>("renreliaGetPromoItemEventUrl", promotionItemNum);
        }
        string renreliaGetPromoItemRewardCode(int promotionItemNum)
        {
            return androidClass.CallStatic<string>("renreliaGetPromoItemRewardCode", promotionItemNum);
        }
        int renreliaGetPromoItemRewardValue(int promotionItemNum)
        {
            return androidClass.CallStatic<int>("renreliaGetPromoItemRewardValue", promotionItemNum);
        }
        string renreliaGetPromoItemBubbleText(int promotionItemNum)
        {
            return androidClass.CallStatic<string>("renreliaGetPromoItemBubbleText", promotionItemNum);
        }
        string renreliaGetPromoItemButtonUrl(int promotionItemNum)
        {
            return androidClass.CallStatic<string>("renreliaGetPromoItemButtonUrl", promotionItemNum);
        }
        string renreliaGetPromoItemBannerPortUrl(int promotionItemNum)
        {
            return androidClass.CallStatic<string>("renreliaGetPromoItemBannerPortUrl", promotionItemNum);
        }
        string renreliaGetPromoItemBannerLandUrl(int promotionItemNum)
        {
            return androidClass.CallStatic<string>("renreliaGetPromoItemBannerLandUrl", promotionItemNum);
        }
        #endregion
    }

    /// <summary>
    /// 진행 중인 이벤트가 있는지 확인 합니다.
    /// </summary>
    /// <param name="callback">프로모션 상태(PromotionState), RENRELIAResult 인자를 가진 콜백 인터페이스</param>
    public static bool CheckPromotion(RENRELIACheckPromotionCB callback)
    {
        RENRELIALog.Debug("Check promotion");

        // The callback is registered before the native call so the id exists when the result comes
        // back. The returned bool is only the native call's immediate answer. The promotion state
        // arrives later through the callback.
        int callbackId = RENRELIACallbackHandler.RegisterCallback(callback);
        return renreliaCheckPromotion(callbackId);
    }

    /// <summary>
    /// 진행 중인 이벤트가 있는지 확인 합니다.
    /// </summary>
    /// <param name="callback">프로모션 상태 Map, RENRELIAResult 인자를 가진 콜백 인터페이스</param>
    public static bool CheckPromotion(RENRELIACheckPromotionMapCB callback)
    {
        RENRELIALog.Debug("Check promotion");

        // Same flow as the single-state overload, but the result is a map. Keys are promotion
        // numbers and values are the RENRELIAPromotionState integers 0 to 3.
        int callbackId = RENRELIACallbackHandler.RegisterCallback(callback);
        return renreliaCheckPromotionMap(callbackId);
    }

    /// <summary>
    /// 진행중인 프로모션을 얻어옵니다.
    /// 데이터가 없으면 null을 리턴합니다.
    /// </summary>
    public static RENRELIAPromotionInfo GetPromotionInfo()
    {
        RENRELIALog.Debug("Get promotion");

        int promotionInfoNum = renreliaGetPromotionInfo();
        // Only a negative number means there is no promotion. Zero and above are valid native
        // object numbers.
        if (promotionInfoNum < 0)
        {
            return null;
        }

        // The returned object owns native object promotionInfoNum until Dispose is called.
        RENRELIAPromotionInfo promotionInfo = new RENRELIAPromotionInfo(promotionInfoNum);
        return promotionInfo;
    }

    /// <summary>
    /// 진행중인 프로모션 리스트를 얻어옵니다.
    /// </summary>
    /// <param name="shapeType">프로모션 shape 타입</param>
    /// <returns>프로모션 리스트</returns>
    public static List<RENRELIAPromotionItem> GetPromotionInfo(RENRELIAShapeType shapeType)
    {
        RENRELIALog.Debug("Get promotion info. Shape type : " + shapeType);
        List<RENRELIAPromotionItem> promotionItems = new List<RENRELIAPromotionItem>();

        // The native side returns the whole list as one string. A null string yields null here
        // rather than an empty list, so callers must check for both.
        string itemStr = renreliaGetPromotionInfoWithShapeType((int)shapeType);
        if (itemStr != null)
        {
            // The first int read from itemStr is the item count. itemStr is passed by ref to every
            // read, so the reads must stay in this order: count first, then one value per item.
            int itemLength = 0;
            Util.StringBuilder.GetIntValue(ref itemStr, ref itemLength);

            for (int i = 0; i < itemLength; i++)
            {
                int dataStrLen = 0;
                // Each later int is taken as the native item number for one RENRELIAPromotionItem.
                // With a count of 2, two more values are read and two items are built, in the
                // order they appear.
                Util.StringBuilder.GetIntValue(ref itemStr, ref dataStrLen);
                RENRELIAPromotionItem aPromotionItem = new RENRELIAPromotionItem(dataStrLen);
                promotionItems.Add(aPromotionItem);
            }

            // A count of 0 gives an empty list, not null. Every item in the list holds its own
            // native object and Android manager, so the caller has to dispose each one.
            return promotionItems;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 발급받은 XToken(x-nxt-key)를 웹뷰에 담아서 launch URL로 연결 합니다.
    /// </summary>
    public static bool LaunchPromotion()
    {
        RENRELIALog.Debug("Launch promotion");

        return renreliaLaunchPromotion();
    }

    /// <summary>
    /// 발급받은 XToken(x-nxt-key)를 웹뷰에 담아서 launch URL로 연결 합니다.
    /// </summary>
    /// <param name="promotionItem">보상 받기 클릭 시, 프로모션 item</param>
    public static bool LaunchPromotion(RENRELIAPromotionItem promotionItem)
    {
        RENRELIALog.Debug("Launch promotion. Promotion item : " + promotionItem);

        // A null promotionItem throws NullReferenceException here. The log line above accepts
        // null, so it does not guard against this.
        return renreliaLaunchPromotion(promotionItem.GetRENRELIAPromotionItemId());
    }

    /// <summary>
    /// 웹으로 띄워진 이벤트 리스트를 웹뷰에 보여줍니다.
    /// </summary>
    public static bool LaunchPromotionListInWeb()
    {
        RENRELIALog.Debug("Launch promotion list in web");

        return renreliaLaunchPromotionListInWeb();
    }

    /// <summary>
    /// 진행중인 프로모션 이벤트에 넘어갈 인자를 설정합니다.
    /// </summary>
    /// <param name="key">이벤트에 넘어갈 인자 명</param>
    /// <param name="value">이벤트에 넘어갈 인자 값</param>
    /// <param name="callback">결과 콜백</param>
    public static void SendCustomData(string key, long value, RENRELIASendCustomDataCB callback)
    {
        RENRELIALog.Debug("Send promotion custom data. Key:" + key + ", Value:" + value);

        // This method returns nothing. Success or failure is reported only through the registered
        // callback.
        int callbackId = RENRELIACallbackHandler.RegisterCallback(callback);
        renreliaSendPromotionCustomData(key, value, callbackId);
    }

    /// <summary>
    /// 보상을 요청했으므로, 보상은 펜딩상태 입니다.
    /// 보상을 실제로 지급했다면, 반드시 보상 수령완료를 하여야 합니다.
    /// </summary>
    /// <param name="isInstall">설치형 완료인지 확인합니다.</param>
    public static bool CompletePromotion(bool isInstall = false)
    {
        RENRELIALog.Debug("Complete promotion");

        return renreliaCompletePromotion(isInstall);
    }

    /// <summary>
    /// 보상을 요청했으므로, 보상은 펜딩상태 입니다.
    /// 보상을 실제로 지급했다면, 반드시 보상 수령완료를 하여야 합니다.
    /// </summary>
    /// <param name="promotionItem">보상 받기 클릭 시, 프로모션 item</param>
    /// <param name="isInstall">설치형 완료인지 확인합니다.</param>
    public static bool CompletePromotion(RENRELIAPromotionItem promotionItem, bool isInstall = false)
    {
        RENRELIALog.Debug("Complete promotion. Item : " + promotionItem);

        // Same null rule as LaunchPromotion(promotionItem). isInstall is forwarded as given.
        return renreliaCompletePromotion(promotionItem.GetRENRELIAPromotionItemId(), isInstall);
    }

    /// <summary>
    /// 보상을 요청했으므로, 보상은 펜딩상태 입니다.
    /// 보상을 실제로 지급했다면, 반드시 보상 수령완료를 하여야 합니다.
    /// </summary>
    /// <param name="promotionItem">보상 받기 클릭 시, 프로모션 item</param>
    [System.Obsolete("CompleteInstallPromotion() is deprecated, please use CompletePromotion(RENRELIAPromotionItem, true) instead")]
    public static bool CompleteInstallPromotion(RENRELIAPromotionItem promotionItem)
    {
        RENRELIALog.Debug("Complete install promotion. Item : " + promotionItem);
        // Behaves the same as CompletePromotion(promotionItem, true). It is kept only for older
        // callers.
        return renreliaCompletePromotion(promotionItem.GetRENRELIAPromotionItemId(), true);
    }

    #region Native Interface
    static bool renreliaCheckPromotion(int handle)
    {
        // Each static helper creates its own manager and disposes it when the using block ends,
        // even if the call throws.
        using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityCgp"))
        {
            // Native methods are found by name, so every string passed to CallStatic must match
            // the native method name exactly.
            return androidClass.CallStatic<bool>("renreliaCheckPromotion", handle);
        }
    }

    static int renreliaGetPromotionInfo()
    {
        using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityCgp"))
        {
            return androidClass.CallStatic<int>("renreliaGetPromotionInfo");
        }
    }

    static bool renreliaLaunchPromotion()
    {
        using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityCgp"))
        {
            return androidClass.CallStatic<bool>("renreliaLaunchPromotion");
        }
    }

    static bool renreliaCompletePromotion(bool isInstall)
    {
        using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityCgp"))
        {
            return androidClass.CallStatic<bool>("renreliaCompletePromotion", isInstall);
        }
    }

    static void renreliaSendPromotionCustomData(string key, long value, int handle)
    {
        using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityCgp"))
        {
            androidClass.CallStatic("renreliaSendPromotionCustomData", key, value, handle);
        }
    }

    static bool renreliaCheckPromotionMap(int handle)
    {
        using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityCgp"))
        {
            return androidClass.CallStatic<bool>("renreliaCheckPromotionMap", handle);
        }
    }

    static string renreliaGetPromotionInfoWithShapeType(int shapeType)
    {
        using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityCgp"))
        {
            return androidClass.CallStatic<string>("renreliaGetPromotionInfoWithShapeType", shapeType);
        }
    }

    /// <summary>
    /// Shares the native name with the no-argument overload. The native side tells them apart by
    /// the arguments passed.
    /// </summary>
    static bool renreliaLaunchPromotion(int promotionItemNum)
    {
        using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityCgp"))
        {
            return androidClass.CallStatic<bool>("renreliaLaunchPromotion", promotionItemNum);
        }
    }

    static bool renreliaLaunchPromotionListInWeb()
    {
        using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityCgp"))
        {
            return androidClass.CallStatic<bool>("renreliaLaunchPromotionListInWeb");
        }
    }

    /// <summary>
    /// Shares the native name with renreliaCompletePromotion(bool). Only the extra item number
    /// tells the two calls apart.
    /// </summary>
    static bool renreliaCompletePromotion(int promotionItemNum, bool isInstall)
    {
        using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityCgp"))
        {
            return androidClass.CallStatic<bool>("renreliaCompletePromotion", promotionItemNum, isInstall);
        }
    }
    #endregion
}
