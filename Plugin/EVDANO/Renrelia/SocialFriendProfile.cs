/*
 * Wraps one friend profile held on the native side and identified by an integer number, reading
 * its ID, nickname and photo URL through static Java calls on "RenreliaUnitySocial". A single
 * manager is created in the constructor and reused by every getter until Dispose releases both the
 * native profile and that manager.
 */
namespace EVDANO.Renrelia
{
  public class SocialFriendProfile : System.IDisposable
  {
    /// <summary>
    /// Identifies the profile on the native side; it is passed to every getter and to
    /// NativePluginManager.ReleaseObject.
    /// </summary>
    private int socialFriendProfileNum;
    private RENRELIAAndroidManager androidClass;

    public SocialFriendProfile(int socialFriendProfileNum)
    {
      this.socialFriendProfileNum = socialFriendProfileNum;
      androidClass = new RENRELIAAndroidManager("RenreliaUnitySocial");
    }

    public void Dispose()
    {
      // The native profile is released first, then the shared manager.
      NativePluginManager.ReleaseObject(socialFriendProfileNum);
      androidClass.Dispose();
    }

    public string GetSocialId()
    {
      // The Java string passes through Util.GetSystemString before being returned.
      return Util.GetSystemString(renreliaGetSocialId(socialFriendProfileNum));
    }

    public string GetSocialNickname()
    {
      return Util.GetSystemString(renreliaGetSocialNickname(socialFriendProfileNum));
    }

    public string GetSocialPhotoUrl()
    {
      return Util.GetSystemString(renreliaGetSocialPhotoUrl(socialFriendProfileNum));
    }

    private string renreliaGetSocialId(int socialFriendProfileNum)
    {
      return androidClass.CallStatic<string>("renreliaGetSocialId", socialFriendProfileNum);
    }

    private string renreliaGetSocialNickname(int socialFriendProfileNum)
    {
      return androidClass.CallStatic<string>("renreliaGetSocialNickname", socialFriendProfileNum);
    }

    private string renreliaGetSocialPhotoUrl(int socialFriendProfileNum)
    {
      return androidClass.CallStatic<string>("renreliaGetSocialPhotoUrl", socialFriendProfileNum);
    }
  } // end of class
} // end of namespace
