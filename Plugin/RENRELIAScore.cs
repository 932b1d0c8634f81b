/*
 * Wraps one leaderboard score held natively under an integer number, the type that the ranking
 * score queries hand to their callbacks. Each getter passes that number to a same-named static
 * method through a manager bound to the class name RENRELIARanking also uses, and Dispose releases
 * the number and then the manager.
 */
using System;

using EVDANO.Renrelia;

//==========================================================
// 리더보드(랭킹) 번들

public class RENRELIAScore :  IDisposable
{
    // 점수 넘버
    private int scoreNum;
    
    // 네이티브 클래스.
    private RENRELIAAndroidManager androidClass;
    
    // 생성자, 점수 넘버를 받는다.
    public RENRELIAScore(int scoreNum)
    {
        this.scoreNum = scoreNum;
        
        // Each score object has its own manager, which lives until Dispose.
        androidClass = new RENRELIAAndroidManager("RenreliaUnityRanking");
    }

    // 네이티브 리소스 해제
    public void Dispose()
    {
        NativePluginManager.ReleaseObject(scoreNum);
        
        androidClass.Dispose();
    }

    // 점수를 반환
    public double GetScore()
    {
        // The score comes back as a double, the same type that ReportRankingScore sends.
        return this.renreliaGetRankingScore(this.scoreNum);
    }

    // 등급을 반환
    public int GetGrade()
    {
        return this.renreliaGetRankingGrade(this.scoreNum);
    }
    
    // 등급 변화를 반환
    public int GetChangeGrade()
    {
        // Returned as a plain int from native code, with no conversion applied here.
        return this.renreliaGetChangeRankingGrade(this.scoreNum);
    }

    // 멤버넘버를 반환
    public long GetMemberNo()
    {
        return this.renreliaGetRankingMemberNo(this.scoreNum);
    }

    [Obsolete("GetExtraData() is deprecated.")]
    public String GetExtraData()
    {
        // The extra data text goes through Util.GetSystemString like the other string results.
        return Util.GetSystemString(this.renreliaGetRankingExtraData(this.scoreNum));
    }
    
    //==========================================================
    // 네이티브 바인딩  

    // renreliaGetRankingScore
    private double renreliaGetRankingScore(int scoreNum)
    {
        return androidClass.CallStatic<double>("renreliaGetRankingScore", scoreNum);
    }
    
    // renreliaGetRankingGrade
    private int renreliaGetRankingGrade(int scoreNum)
    {        
        return androidClass.CallStatic<int>("renreliaGetRankingGrade", scoreNum);
    }
    
    // renreliaGetChangeRankingGrade
    private int renreliaGetChangeRankingGrade(int scoreNum)
    {
        return androidClass.CallStatic<int>("renreliaGetChangeRankingGrade", scoreNum);
    }
    
    // renreliaGetRankingMemberNo
    private long renreliaGetRankingMemberNo(int scoreNum)
    {        
        return androidClass.CallStatic<long>("renreliaGetRankingMemberNo", scoreNum);
    }

    // renreliaGetRankingExtraData
    private string renreliaGetRankingExtraData(int scoreNum)
    {
        return androidClass.CallStatic<string>("renreliaGetRankingExtraData", scoreNum);
    }
};
