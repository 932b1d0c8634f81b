/*
 * Wraps one leaderboard held natively under an integer number and issues the leaderboard and score
 * requests. Instance getters pass that number through a RENRELIAAndroidManager bound to
 * "RenreliaUnityRanking", converting strings with Util.GetSystemString and decoding the period
 * list and reset date here. Requests register their callback with RENRELIACallbackHandler and send
 * only the returned handle, along with enum values cast to int and lists copied into arrays.
 * LoadRankings, LoadRanking, QueryScores and ReportRankingScore are static and use a short-lived
 * manager; the scope, around-member and in-members score queries need an instance for its ranking
 * number.
 */
using System;
using System.Collections.Generic;
using System.Text;

using EVDANO.Renrelia;

//==========================================================
// 리더보드(랭킹) 번들

// 순위 선언
public class RENRELIARanking :  IDisposable
{
    // 리더보드(랭킹) 넘버
    private int rankingNum;
    
    // 네이티브 클래스.
    private RENRELIAAndroidManager androidClass;
    
    // 생성자, 리더보드(랭킹) 넘버를 받는다.
    public RENRELIARanking(int rankingNum)
    {
        // Stored unchanged and sent as the first argument of every instance binding.
        this.rankingNum = rankingNum;
        
        androidClass = new RENRELIAAndroidManager("RenreliaUnityRanking");
    }

    // 네이티브 리소스 해제
    public void Dispose()
    {
        // The native object is released by number through NativePluginManager, and after that the
        // manager built in the constructor is disposed.
        NativePluginManager.ReleaseObject(rankingNum);
        
        androidClass.Dispose();
    }

    // factor를 반환
    public int GetFactor()
    {
        return this.renreliaGetRankingFactor(this.rankingNum);
    }
    
    // 리더보드(랭킹) 이름을 반환
    public string GetName()
    {
        return Util.GetSystemString(this.renreliaGetRankingName(this.rankingNum));
    }

    // 지원하는 기간 리스트를 반환
    public List<RENRELIARankingPeriod> GetPeriods()
    {
        // The native result is one encoded string holding a count followed by that many period
        // values.
        string periodString = Util.GetSystemString(renreliaGetRankingPeriods(this.rankingNum));
        // Periods are added in the order their values appear in the string.
        List<RENRELIARankingPeriod> periods = new List<RENRELIARankingPeriod>();

        int count = 0;    
        // GetIntValue takes the string by ref, so each read can start where the previous one
        // ended; the first value read is the count.
        Util.StringBuilder.GetIntValue(ref periodString, ref count);
        
        // Example: a string holding a count of 2 followed by 0 and 3 gives DAILY and TOTAL, and a
        // count of 0 returns an empty list.
        for(int i = 0;i < count;i++)
        {            
            int temp = 0;
            
            Util.StringBuilder.GetIntValue(ref periodString, ref temp);

            // The cast does not check the range, so any value other than 0 to 3 becomes an unnamed
            // RENRELIARankingPeriod.
            periods.Add((RENRELIARankingPeriod) temp);
        }
        
        return periods;
    }
    
    // 리더보드(랭킹) 단위를 반환
    public string GetUnit()
    {
        return Util.GetSystemString(this.renreliaGetRankingUnit(this.rankingNum));
    }

    // 리셋되는 날짜를 반환
    public DateTime GetResetDate(RENRELIARankingPeriod period)
    {
        // The period enum is sent as its int value, so WEEKLY goes across as 1.
        string resetDateStr = Util.GetSystemString(this.renreliaGetRankingResetDate(this.rankingNum, (int)period));
        // new DateTime() equals DateTime.MinValue, which is what callers get back when the native
        // string is null or empty.
        DateTime resetDate = new DateTime();

        // 리셋되는 날짜가 없다.
        if(string.IsNullOrEmpty(resetDateStr)){
            return resetDate;
        }
        
        // Uses the same fourteen-digit format as the profile login date; a non-empty string in any
        // other shape throws FormatException.
        resetDate = DateTime.ParseExact(resetDateStr, "yyyyMMddHHmmss", null);
        
        return resetDate;
    }
    
    // 리더보드(랭킹) 리스트 로드
    public static void LoadRankings(int gameNo, RENRELIALoadRankingsCB callback)
    {
        RENRELIALog.Debug("Load rankings");
        
        // Only the integer handle goes to the native call; the callback object stays with
        // RENRELIACallbackHandler.
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        // gameNo is passed as given; nothing here compares it with RENRELIAUnityPlugin.GameNo.
        renreliaLoadRankings(gameNo, handle);
    }
    
    // 리더보드(랭킹) 로드
    public static void LoadRanking(int gameNo, int factor, RENRELIALoadRankingCB callback)
    {
        RENRELIALog.Debug(string.Format("Load ranking. Factor : {0}", factor));
        
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        renreliaLoadRanking(gameNo, factor, handle);
    }
    
    // 점수 리스트 질의
    public static void QueryScores(long memberNo, int gameNo, List<RENRELIARankingKey> rankingKeys, RENRELIAQueryScoresCB callback)
    {
        RENRELIALog.Debug(string.Format("Query score. Member no : {0}", memberNo));
        
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        // Two parallel arrays are sized from the key count, and index i of each holds the factor
        // and the period of the same key.
        int[] arrRankingFactor = new int[rankingKeys.Count];
        int[] arrRankingPeriod = new int[rankingKeys.Count];

        int index = 0;
        
        foreach (RENRELIARankingKey item in rankingKeys)
        {
            // Example: keys (10, WEEKLY) and (20, TOTAL) give factors [10, 20] and periods [1, 3],
            // sent with a count of 2.
            arrRankingFactor[index] = item.getFactor();
            arrRankingPeriod[index] = (int)item.getPeriod();

            index++;
        }

        renreliaLoadRankingScores(memberNo, gameNo, arrRankingFactor, arrRankingPeriod, arrRankingPeriod.Length, handle);
    }
    
    // 점수 등록
    public static void ReportRankingScore(double score, int factor, string extraData, RENRELIAReportRankingCB callback)
    {
        // 이전에 NULL로 처리된 문자 Empty로 변환
        if (extraData == null)
        {
            extraData = string.Empty;
        }
        
        RENRELIALog.Debug(string.Format("Report ranking score. Score : {0}, Factor : {1}", score, factor));
        
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        // The game number comes from the static RENRELIAUnityPlugin.GameNo rather than a
        // parameter, so scores are reported for that game only.
        renreliaReportRankingScore(RENRELIAUnityPlugin.GameNo, score, factor, extraData, handle);
    }

    // 점수 리스트 질의, 범위
    public void QueryScoresByScope(RENRELIARankingScope scope, RENRELIARankingPeriod period, int index, int count, RENRELIAQueryScoresByScopeCB callback)
    {
        // string.Format calls ToString on the enums, so the log shows their names rather than
        // their numbers.
        RENRELIALog.Debug(string.Format("Query score. Scope : {0}, Period : {1}, Index : {2}, Count : {3}", scope, period, index, count));
        
        // Friend scope only logs a warning; the request below is still sent with scope 1.
        if(scope == RENRELIARankingScope.RENRELIA_RANKINGSCOPE_FRIEND){
            RENRELIALog.Warn("If you use RENRELIAAmigo, can't load friend scores.");
        }
        
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        // index and count are passed through as given, with no range check here.
        renreliaLoadRankingScoresByScope(this.rankingNum, (int)scope, (int)period, index, count, handle);
    } 
    
    // 점수 리스트 질의(이전 점수), 범위
    public void QueryPreviousScoresByScope(RENRELIARankingScope scope, RENRELIARankingPeriod period, int index, int count, RENRELIAQueryScoresByScopeCB callback)
    {
        RENRELIALog.Debug(string.Format("Query prev score. Scope : {0}, Period : {1}, Index : {2}, Count : {3}", scope, period, index, count));
        
        if(scope == RENRELIARankingScope.RENRELIA_RANKINGSCOPE_FRIEND){
            RENRELIALog.Warn("If you use RENRELIAAmigo, can't load friend scores.");
        }
        
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        // Takes the same arguments as QueryScoresByScope but calls the previous-score native
        // method.
        renreliaLoadPrevRankingScoresByScope(this.rankingNum, (int)scope, (int)period, index, count, handle);
    }

    // 점수 리스트 질의, 멤버넘버 주변
    public void QueryScoresAroundMemberNo(long memberNo, RENRELIARankingPeriod period, int upCount, int downCount, RENRELIAQueryScoresAroundMemberNoCB callback)
    {
        RENRELIALog.Debug(string.Format("Query score. Member no : {0}, Period : {1}, Up : {2}, Down : {3}", memberNo, period, upCount, downCount));
        
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        // upCount and downCount are forwarded unchanged, memberNo stays a long, and the period
        // goes as its int value.
        renreliaLoadRankingScoresAroundMemberNo(this.rankingNum, memberNo, (int)period, upCount, downCount, handle);
    }

    // 점수 리스트 질의(이전 점수), 멤버넘버 주변
    public void QueryPreviousScoresAroundMemberNo(long memberNo, RENRELIARankingPeriod period, int upCount, int downCount, RENRELIAQueryScoresAroundMemberNoCB callback)
    {
        RENRELIALog.Debug(string.Format("Query prev score. Member no : {0}, Period : {1}, Up : {2}, Down : {3}", memberNo, period, upCount, downCount));
        
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        renreliaLoadPrevRankingScoresAroundMemberNo(this.rankingNum, memberNo, (int)period, upCount, downCount, handle);
    }
    
    // 점수 리스트 질의, 멤버 부분집합
    public void QueryScoresByScopeInMembers(List<long> memberNos, RENRELIARankingPeriod period, int index, int count, RENRELIAQueryScoresByScopeCB callback)
    {
        RENRELIALog.Debug(string.Format("Query score in members. Period : {0}, Index : {1}, Count : {2}", period, index, count));
        
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        long[] members = new long[memberNos.Count];
        
        // A second counter is needed because index is already the parameter for the starting
        // position, and C# does not allow a local with the same name.
        int index2 = 0;
        foreach (long item in memberNos)
        {
            members[index2] = item;
            
            index2++;
        }
        
        // The array length comes from the copy, so it matches the list count at the moment of
        // copying.
        renreliaLoadRankingScoresInMembers(this.rankingNum, members, members.Length, (int)period, index, count, handle);
    }
    
    // 점수 리스트 질의(이전 점수), 멤버 부분집합
    public void QueryPreviousScoresByScopeInMembers(List<long> memberNos, RENRELIARankingPeriod period, int index, int count, RENRELIAQueryScoresByScopeCB callback)
    {
        RENRELIALog.Debug(string.Format("Query prev score in members. Period : {0}, Index : {1}, Count : {2}", period, index, count));
        
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        long[] members = new long[memberNos.Count];
        
        int index2 = 0;
        foreach (long item in memberNos)
        {
            members[index2] = item;
            
            index2++;
        }
        
        renreliaLoadPrevRankingScoresInMembers(this.rankingNum, members, members.Length, (int)period, index, count, handle);
    }
    
    //==========================================================
    // 네이티브 바인딩
    
    // renreliaGetRankingFactor
    private int renreliaGetRankingFactor(int rankingNum)
    {
        // Each binding names its native method in a string, so a typo shows up only when the call
        // runs.
        return androidClass.CallStatic<int>("renreliaGetRankingFactor", rankingNum);
    }
    
    // renreliaGetRankingName
    private string renreliaGetRankingName(int rankingNum)
    {
        return androidClass.CallStatic<string>("renreliaGetRankingName", rankingNum);
    }
    
    // renreliaGetRankingPeriods
    private string renreliaGetRankingPeriods(int rankingNum)
    {
        return androidClass.CallStatic<string>("renreliaGetRankingPeriods", rankingNum);
    }
    
    // renreliaGetRankingUnit
    private string renreliaGetRankingUnit(int rankingNum)
    {
        return androidClass.CallStatic<string>("renreliaGetRankingUnit", rankingNum);
    }
    
    // renreliaGetRankingResetDate
    private string renreliaGetRankingResetDate(int rankingNum, int rankingPeriod)
    {
        return androidClass.CallStatic<string>("renreliaGetRankingResetDate", rankingNum, rankingPeriod);
    }
    
    // renreliaLoadRankings
    private static void renreliaLoadRankings(int gameNo, int handle)
    {
        // Static bindings build a temporary manager for the same class name, and the using block
        // disposes it after the call.
        using (RENRELIAAndroidManager obj = new RENRELIAAndroidManager("RenreliaUnityRanking"))
        {
            obj.CallStatic("renreliaLoadRankings", gameNo, handle);
        }
    }
    
    // renreliaLoadRanking
    private static void renreliaLoadRanking(int gameNo, int factor, int handle)
    {        
        using (RENRELIAAndroidManager obj = new RENRELIAAndroidManager("RenreliaUnityRanking"))
        {
            obj.CallStatic("renreliaLoadRanking", gameNo, factor, handle);
        }
    }
    
    // renreliaLoadRankingScores
    private static void renreliaLoadRankingScores(long memberNo, int gameNo, int[] rankingFactors, int[] rankingPeriods, int count, int handle)
    {
        using (RENRELIAAndroidManager obj = new RENRELIAAndroidManager("RenreliaUnityRanking"))
        {
            // count is sent explicitly beside the two arrays, which have equal length.
            obj.CallStatic("renreliaLoadRankingScores", memberNo, gameNo, rankingFactors, rankingPeriods, count, handle);
        }
    }

    // renreliaReportRankingScore
    private static void renreliaReportRankingScore(int gameNo, double score, int factor, string extraData, int handle)
    {        
        using (RENRELIAAndroidManager obj = new RENRELIAAndroidManager("RenreliaUnityRanking"))
        {
            obj.CallStatic("renreliaReportRankingScore", gameNo, score, factor, extraData, handle);
        }
    }

    // renreliaLoadRankingScoresByScope
    private void renreliaLoadRankingScoresByScope(int rankingNum, int scope, int period, int index, int count, int handle)
    {
        // Instance bindings reuse the manager field, so they depend on the object not yet being
        // disposed.
        androidClass.CallStatic("renreliaLoadRankingScoresByScope", rankingNum, scope, period, index, count, handle);
    }
    
    // renreliaLoadPrevRankingScoresByScope
    private void renreliaLoadPrevRankingScoresByScope(int rankingNum, int scope, int period, int index, int count, int handle)
    {
        // The previous-score variant keeps the same argument order; only the method name differs.
        androidClass.CallStatic("renreliaLoadPrevRankingScoresByScope", rankingNum, scope, period, index, count, handle);
    }

    // renreliaLoadRankingScoresAroundMemberNo
    private void renreliaLoadRankingScoresAroundMemberNo(int rankingNum, long memberNo, int period, int upCount, int downCount, int handle)
    {
        androidClass.CallStatic("renreliaLoadRankingScoresAroundMemberNo", rankingNum, memberNo, period, upCount, downCount, handle);
    }
    
    // renreliaLoadPrevRankingScoresAroundMemberNo
    private void renreliaLoadPrevRankingScoresAroundMemberNo(int rankingNum, long memberNo, int period, int upCount, int downCount, int handle)
    {
        androidClass.CallStatic("renreliaLoadPrevRankingScoresAroundMemberNo", rankingNum, memberNo, period, upCount, downCount, handle);
    }
    
    // renreliaLoadRankingScoresInMembers
    private void renreliaLoadRankingScoresInMembers(int rankingNum, long[] memberNos, int memberNoCount, int period, int index, int count, int handle)
    {
        androidClass.CallStatic("renreliaLoadRankingScoresInMembers", rankingNum, memberNos, period, index, count, handle);
    }
    
    // renreliaLoadPrevRankingScoresInMembers
    private void renreliaLoadPrevRankingScoresInMembers(int rankingNum, long[] memberNos, int memberNoCount, int period, int index, int count, int handle)
    {
        androidClass.CallStatic("renreliaLoadPrevRankingScoresInMembers", rankingNum, memberNos, period, index, count, handle);
    }

    //==========================================================
    // public 인터페이스
    
    // 리더보드(랭킹) 범위
    public enum RENRELIARankingScope{
        /// <summary>
        /// These values go to native code as ints, so renumbering them changes what is requested.
        /// </summary>
        RENRELIA_RANKINGSCOPE_ALL = 0,        
        RENRELIA_RANKINGSCOPE_FRIEND = 1,
    };
    
    // 기간
    public enum RENRELIARankingPeriod{
        /// <summary>
        /// Periods are sent as ints by GetResetDate and the score queries and decoded from ints in
        /// GetPeriods, so the values must stay 0 to 3 in this order.
        /// </summary>
        RENRELIA_RANKINGPERIOD_DAILY = 0,           // 일단위로 갱신
        RENRELIA_RANKINGPERIOD_WEEKLY = 1,          // 주단위로 갱신
        RENRELIA_RANKINGPERIOD_MONTHLY = 2,         // 달단위로 갱신
        RENRELIA_RANKINGPERIOD_TOTAL = 3,           // 오직 총점만 존재
    };

    // 리더보드(랭킹) key
    public class RENRELIARankingKey
    {
        private int factor;
        private RENRELIARankingPeriod period;
        
        /// <summary>
        /// A key made with this constructor keeps factor 0 and period DAILY, the defaults, because
        /// the fields have no setters.
        /// </summary>
        public RENRELIARankingKey()
        {
            
        }

        public int getFactor()
        {
            return factor;
        }
        
        public RENRELIARankingPeriod getPeriod()
        {
            return period;
        }
        
        public static RENRELIARankingKey getRankingKey(int factor, RENRELIARankingPeriod period)
        {
            // The object initializer can set the private fields because it runs inside the class;
            // this is the only shown way to give a key values.
            return new RENRELIARankingKey {
                factor = factor,
                period = period
            };
        }
    };
     
    // 리더보드(랭킹) 로드 콜백 인터페이스
    public interface RENRELIALoadRankingCB
    {
        /// <summary>
        /// Passed to LoadRanking, which registers it and keeps only a handle.
        /// </summary>
        void OnRankingLoad(RENRELIARanking ranking, RENRELIAResult result);
    }
    
    // 리더보드(랭킹) 리스트 로드 콜백 인터페이스
    public interface RENRELIALoadRankingsCB
    {
        /// <summary>
        /// Passed to LoadRankings; repFactor and repPeriod arrive as separate values next to the
        /// list.
        /// </summary>
        void OnRankingsLoad(List<RENRELIARanking> rankings, int repFactor, RENRELIARankingPeriod repPeriod, RENRELIAResult result);
    }

    // 점수 리스트 질의 콜백 인터페이스
    public interface RENRELIAQueryScoresCB
    {
        /// <summary>
        /// Used by QueryScores; each RENRELIAScore received is IDisposable.
        /// </summary>
        void OnScoresReceive(List<RENRELIAScore> scores, RENRELIAResult result);
    }

    // 점수 등록 콜백 인터페이스
    public interface RENRELIAReportRankingCB
    {
        /// <summary>
        /// Used by ReportRankingScore, which reports only a result and no data.
        /// </summary>
        void OnRankingReport(RENRELIAResult result);
    }

    // 점수 리스트 질의 콜백 인터페이스, 범위
    public interface RENRELIAQueryScoresByScopeCB
    {
        /// <summary>
        /// Shared by the scope, previous-scope and in-members queries; myScore arrives separately
        /// from the score list.
        /// </summary>
        void OnScoresReceive(RENRELIAScore myScore, List<RENRELIAScore> scores, RENRELIAResult result);
    }

    // 점수 리스트 질의 콜백 인터페이스, 멤버넘버 주변
    public interface RENRELIAQueryScoresAroundMemberNoCB 
    {
        /// <summary>
        /// Shared by both around-member queries, current and previous.
        /// </summary>
        void OnScoresReceive(List<RENRELIAScore> scores, RENRELIAResult result);
    }

};
