using System;
using UnityEngine;

namespace EVDANO.Renrelia
{
  /// <summary>
  /// Thin wrapper over the native service-properties bridge. The getters below only return
  /// meaningful data after LoadServiceProperties has reported completion through its callback.
  /// </summary>
  public class RENRELIAServiceProperties
  {
    /// <summary>
    /// RENRELIA Web name
    /// </summary>
    public enum RENRELIAWebName
    {
      RENRELIA_WEBNAME_PRIVACY_URL,                // The URL of the web page describing the privacy policy
      RENRELIA_WEBNAME_TERMS_URL,                  // The URL of the web page describing the Drametor Terms & Conditions
      RENRELIA_WEBNAME_SMART_TERMS_URL,            // The URL of the web page describing the Smart Terms of Use
      RENRELIA_WEBNAME_DOWNLOAD_URL,               // The URL of the web page describing Game Download URL
      RENRELIA_WEBNAME_SMS_CERT_HELP_URL,          // The URL of the web page describing TXT Verification URL
      RENRELIA_WEBNAME_FAQ_URL,                    // The URL of the web page describing FAQ URL
      RENRELIA_WEBNAME_PUNISH_INFO_URL,            // The URL of the web page describing Punish URL
      RENRELIA_WEBNAME_MINI_BANNER_URL,            // The URL of the web page describing Mini Banner URL
      RENRELIA_WEBNAME_WEB_CS_URL,                 // The URL of the web page describing Web CS URL
      RENRELIA_WEBNAME_GAME_REDIRECTION,           // The URL of the web page describing Game
      RENRELIA_WEBNAME_WEBUIBASE,                  // Base URL to launch RENRELIA WebUI (like Shop, NoticeList, Ranking, etc...)
      RENRELIA_WEBNAME_TOAST_EVENT_URL,            // Null unless corresponded to KR
      /// <summary>
      /// The explicit 12 equals the position this member would get anyway, after the twelve
      /// implicit values 0 to 11 above it. If a member is inserted above without renumbering,
      /// TOAST_EVENT_URL also becomes 12, and the two case labels in GetWebURL no longer compile.
      /// </summary>
      RENRELIA_WEBNAME_PERSONAL_INFO_COLLECTION_URL= 12 // Null unless corresponded to TH
    }

    /// <summary>
    /// RENRELIA Server Name
    /// </summary>
    public enum RENRELIAServerName
    {
      RENRELIA_SERVERNAME_NOTICE,                      // Notice Server IP
      RENRELIA_SERVERNAME_GAME_INDICATOR_BIP,          // Security Server IP ("GISTestBIPbasedonBlocking"), [recommended]
      RENRELIA_SERVERNAME_MFS,                         // MFS Server IP
      RENRELIA_SERVERNAME_CS,                          // CS Server IP
      RENRELIA_SERVERNAME_IMAGE,                       // Image Server IP
      RENRELIA_SERVERNAME_IMAGE_RESIZE,                // Image Resizing Server IP
      RENRELIA_SERVERNAME_GAME_PLUS,                   // GamePlus Server IP
      RENRELIA_SERVERNAME_STABILITY_BIP,               // Stability Server IP ("StabilityTestBIPbasedonBlocking"), [recommended]
      RENRELIA_SERVERNAME_SILOS,                       // SILOS Server IP {Oops. Will be deprecated}
      RENRELIA_SERVERNAME_LOGIN,                       // login Server IP
      RENRELIA_SERVERNAME_GAMESVR,                     // game Server IP
      RENRELIA_SERVERNAME_NOMAD,                       // nomad Server IP
      RENRELIA_SERVERNAME_RTA_BIP,                     // Rating Server IP("RollingVersionBased"), [recommended]
      RENRELIA_SERVERNAME_PHOTO,                       // Photo Server IP
      RENRELIA_SERVERNAME_LCS,                         // LCS Server IP
    }

    /// <summary>
    /// RENRELIA Launching state enum
    /// </summary>
    public enum RENRELIALaunchingState
    {
      /// <summary>
      /// These numbers are the raw codes the native side returns. GetLaunchingState casts the int
      /// straight to this enum, so a value must not be changed without the native code changing
      /// too. A code missing here still casts without error and has no name, so callers need a
      /// fallback branch for unknown states.
      /// </summary>
      RENRELIA_LAUNCHINGSTATE_OK                               = 0,              // Valid Launch
      RENRELIA_LAUNCHINGSTATE_GAME_INFO_FAIL                   = 1,              // Failure to read Game Info file {Will be deprecated}
      RENRELIA_LAUNCHINGSTATE_CLIENT_VERSION_FAIL              = 2,              // Failure to read Client version information {Will be deprecated}
      RENRELIA_LAUNCHINGSTATE_CLIENT_LATESET_VERSION_EXIST     = 3,              // Game Client version not latest
      RENRELIA_LAUNCHINGSTATE_DRAMETOR_INSPECTION               = 4,              // During server inspection: : State of Drametor (Does not use talkpatcher)
      RENRELIA_LAUNCHINGSTATE_GAME_INSPECTION                  = 8,              // During server inspection: : State of game
      RENRELIA_LAUNCHINGSTATE_PLATFORM_INSPECTION              = 10,             // During partial server inspection: : X scenario region corresponded to the state of the inspection
      RENRELIA_LAUNCHINGSTATE_RESOURCE_UPDATE_FAIL             = 20,             // Error with Game Resource file (Check file name and recently modified status) {Will be deprecated}
      RENRELIA_LAUNCHINGSTATE_BLOCKED_DEVICE                   = 91,             // DI block state
      RENRELIA_LAUNCHINGSTATE_NOT_USABLE_DEVICE                = 92,             // Non-recommended device status
      RENRELIA_LAUNCHINGSTATE_SERVICE_CLOSED                   = 98,             // During server inspection: Service termination status
      RENRELIA_LAUNCHINGSTATE_INTERNAL_ERROR                   = 99,             // Game Server internal error
      RENRELIA_LAUNCHINGSTATE_ACCESS_DENIED                    = 255,            // Invalid access
    }

    /// <summary>
    /// Receives the outcome of LoadServiceProperties. Read URLs, addresses and the launching state
    /// only after this fires with a successful result.
    /// </summary>
    public interface RENRELIALoadServicePropertiesCB
    {
      void OnServicePropertiesLoad(RENRELIAResult result);
    }

    /// <summary>
    /// Asynchronous: this returns before the properties are loaded, and completion is reported only
    /// through the callback.
    /// </summary>
    public void LoadServiceProperties(RENRELIALoadServicePropertiesCB callback)
    {
      RENRELIALog.Debug("Load service properties");

      // The callback is registered before the native call so the handle already resolves when the
      // native side answers. Registering afterwards could lose a fast reply.
      int handle = RENRELIACallbackHandler.RegisterCallback(callback);
      renreliaLoadServiceProperties(handle);
    }

    /// <summary>
    /// This API is asynchronous and the result is returned after RENRELIAServiceProperties::LoadServiceProperties is complete.
    /// </summary>
    /// <param name="webName">Refer to RENRELIA_WEBNAME</param>
    /// <returns>Based on name of service, returns URL of corresponding service.</returns>
    public string GetWebURL(RENRELIAWebName webName)
    {
      // A value not listed in the switch leaves this empty, and the empty key is still sent to the
      // native lookup.
      string webNameInUnderBar = string.Empty;
      // These strings are the keys the native side looks them up by. Renaming one breaks that
      // lookup. Reordering the enum does not, because the mapping here is by name, not by number.
      switch (webName)
      {
        case RENRELIAWebName.RENRELIA_WEBNAME_PRIVACY_URL:
          webNameInUnderBar = "privacyUrl";
          break;
        case RENRELIAWebName.RENRELIA_WEBNAME_TERMS_URL:
          webNameInUnderBar = "termsUrl";
          break;
        case RENRELIAWebName.RENRELIA_WEBNAME_SMART_TERMS_URL:
          webNameInUnderBar = "smartTermsUrl";
          break;
        case RENRELIAWebName.RENRELIA_WEBNAME_DOWNLOAD_URL:
          webNameInUnderBar = "downloadUrl";
          break;
        case RENRELIAWebName.RENRELIA_WEBNAME_SMS_CERT_HELP_URL:
          webNameInUnderBar = "smsCertHelpUrl";
          break;
        case RENRELIAWebName.RENRELIA_WEBNAME_FAQ_URL:
          webNameInUnderBar = "faqUrl";
          break;
        case RENRELIAWebName.RENRELIA_WEBNAME_PUNISH_INFO_URL:
          webNameInUnderBar = "punishInfoUrl";
          break;
        case RENRELIAWebName.RENRELIA_WEBNAME_MINI_BANNER_URL:
          webNameInUnderBar = "miniBannerUrl";
          break;
        case RENRELIAWebName.RENRELIA_WEBNAME_WEB_CS_URL:
          webNameInUnderBar = "webCSUrl";
          break;
        case RENRELIAWebName.RENRELIA_WEBNAME_GAME_REDIRECTION:
          webNameInUnderBar = "gameRedirectionUrl";
          break;
        case RENRELIAWebName.RENRELIA_WEBNAME_WEBUIBASE:
          webNameInUnderBar = "webUiBase";
          break;
        case RENRELIAWebName.RENRELIA_WEBNAME_TOAST_EVENT_URL:
          webNameInUnderBar = "toastEventUrl";
          break;
        case RENRELIAWebName.RENRELIA_WEBNAME_PERSONAL_INFO_COLLECTION_URL:
          webNameInUnderBar = "personalInfoCollectionUrl";
          break;
        default:
          break;
      }

      // The native string goes through Util.GetSystemString before it is handed to the caller.
      return Util.GetSystemString(renreliaLncGetWebURL(webNameInUnderBar));
    }

    /// <summary>
    /// This API is asynchronous and the result is returned after RENRELIAServiceProperties::LoadServiceProperties is complete.
    /// </summary>
    /// <param name="serverName">Refer to RENRELIA_SERVERNAME</param>
    /// <returns>Based on name of server, return IP of server</returns>
    public string GetServerAddress(RENRELIAServerName serverName)
    {
      // As in GetWebURL, an unlisted value sends an empty key to the native lookup.
      string serverNameInUnderBar = string.Empty;
      // The upper-case keys must match the native server-name keys exactly. They are chosen per
      // case, so enum order does not affect them.
      switch (serverName)
      {
        case RENRELIAServerName.RENRELIA_SERVERNAME_NOTICE:
          serverNameInUnderBar = "NOTICE";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_GAME_INDICATOR_BIP:
          serverNameInUnderBar = "GAME_INDICATOR_BIP";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_MFS:
          serverNameInUnderBar = "MFS";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_CS:
          serverNameInUnderBar = "CS";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_IMAGE:
          serverNameInUnderBar = "IMAGE";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_IMAGE_RESIZE:
          serverNameInUnderBar = "IMAGE_RESIZE";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_GAME_PLUS:
          serverNameInUnderBar = "GAME_PLUS";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_STABILITY_BIP:
          serverNameInUnderBar = "STABILITY_BIP";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_SILOS:
          serverNameInUnderBar = "SILOS";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_LOGIN:
          serverNameInUnderBar = "LOGIN";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_GAMESVR:
          serverNameInUnderBar = "GAMESVR";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_NOMAD:
          serverNameInUnderBar = "NOMAD";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_RTA_BIP:
          serverNameInUnderBar = "RTA_BIP";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_PHOTO:
          serverNameInUnderBar = "PHOTO";
          break;
        case RENRELIAServerName.RENRELIA_SERVERNAME_LCS:
          serverNameInUnderBar = "LCS";
          break;
        default:
          break;
      }

      return Util.GetSystemString(renreliaLncGetServerAddress(serverNameInUnderBar));
    }

    /// <summary>
    /// This API is asynchronous and the result is returned after RENRELIAServiceProperties::LoadServiceProperties is complete.
    /// </summary>
    /// <returns>Returns the state of the game service. Refer to LaunchingState.
    /// ex. If Launching State values are below, closes the game.
    /// 99 is Game Server internal error
    /// </returns>
    public RENRELIALaunchingState GetLaunchingState()
    {
      // No range check: whatever int the native side returns becomes the enum value, including
      // codes this enum does not name.
      return (RENRELIALaunchingState)renreliaGetLaunchingState();
    }

    /// <summary>
    /// This API is asynchronous and the result is returned after RENRELIAServiceProperties::LoadServiceProperties is complete.
    /// </summary>
    /// <returns>Returns the maximum scciperm of the Ranking shown in the caller's Ranking Screen, and the maximum Roaming Lecord that is recorded.</returns>
    public int GetMaxRankingSize()
    {
      // Passed through unchanged from the native side. Like the other getters, it is only
      // meaningful after the load has completed.
      return renreliaLncGetMaxRankingSize();
    }

    // Android Native
    private void renreliaLoadServiceProperties(int handle)
    {
      // Each call creates its own bridge object and disposes it when the using block ends, so
      // nothing is held between calls. The class name and method names are string lookups on the
      // native side and must match it exactly.
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnityServiceProperty"))
      {
        androidManager.CallStatic("renreliaLoadServiceProperties", handle);
      }
    }

    private string renreliaLncGetWebURL(string webName)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnityServiceProperty"))
      {
        return androidManager.CallStatic<String>("renreliaLncGetWebURL", webName);
      }
    }

    private string renreliaLncGetServerAddress(string serverName)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnityServiceProperty"))
      {
        return androidManager.CallStatic<String>("renreliaLncGetServerAddress", serverName);
      }
    }

    private int renreliaGetLaunchingState()
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnityServiceProperty"))
      {
        return androidManager.CallStatic<int>("renreliaGetLaunchingState");
      }
    }

    private int renreliaLncGetMaxRankingSize()
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnityServiceProperty"))
      {
        return androidManager.CallStatic<int>("renreliaLncGetMaxRankingSize");
      }
    }
  } // end of class 
} // end of namespace
