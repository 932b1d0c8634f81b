using System;

namespace EVDANO.Renrelia
{
  public class RENRELIAUiFactory
  {
    /// <summary>
    /// This API is synchronous
    /// </summary>
    /// <param name="action">Entering URI action on browser</param>
    /// <returns>Returns the object for Uri mode.</returns>
    public static RENRELIAUiUri GetUiUri(string action)
    {
      int uri_handle = renreliaGetUiUri(action);
      // The native layer answers -1 when it is not ready. Callers then get null and must check for
      // it.
      if (uri_handle == -1)
      {
        RENRELIALog.Error("RENRELIAUiFactory is not initialized. RENRELIACore.GetInstance().Login or RENRELIAServiceProperties.LoadServiceProperties have to be called.");
        return null;
      }

      return new RENRELIAUiUri(uri_handle);
    }

    // Android native
    private static int renreliaGetUiUri(string action)
    {
      // A manager is opened for this one call and disposed when the using ends.
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnityUi"))
      {
        return androidManager.CallStatic<Int32>("renreliaGetUiUri", action);
      }
    }
  }
}
