/*
 * Wraps one Java class from the plugin's Android package so C# can call its static methods. The
 * constructor joins the package name with one of the class-name constants. Callers then invoke
 * CallStatic with a method name and arguments, and Dispose releases the Java class reference.
 * RENRELIAUtil creates one of these per call inside a using block.
 */
using UnityEngine;

namespace EVDANO.Renrelia
{
    public class RENRELIAAndroidManager : System.IDisposable
    {
        /// <summary>
        /// Each constant is a simple class name inside the package below; pass one to the
        /// constructor to choose which Java bridge class is loaded.
        /// </summary>
        public const string RENRELIA_CORE_CLASS_NAME = "RenreliaUnityCore";
        public const string RENRELIA_PAYMENT_CLASS_NAME = "RenreliaUnityPayment";
        public const string RENRELIA_ITEMDELIVERY_CLASS_NAME = "RenreliaUnityItemDelivery";
        public const string RENRELIA_ACHIEVEMENT_CLASS_NAME = "RenreliaUnityAchievement";
        public const string RENRELIA_RANKING_CLASS_NAME = "RenreliaUnityRanking";
        public const string RENRELIA_PROFILE_CLASS_NAME = "RenreliaUnityProfile";
        public const string RENRELIA_MYPROFILE_CLASS_NAME = "RenreliaUnityMyProfile";
        public const string RENRELIA_GAMEMAIL_CLASS_NAME = "RenreliaUnityGameMail";
        public const string RENRELIA_AMIGO_CLASS_NAME = "RenreliaUnityAmigo";
        public const string RENRELIA_SOCIAL_CLASS_NAME = "RenreliaUnitySocial";
        public const string RENRELIA_CGP_CLASS_NAME = "RenreliaUnityCgp";
        public const string RENRELIA_CONFIGURATION_CLASS_NAME = "RenreliaUnityConfiguration";
        public const string RENRELIA_KAKAO_CLASS_NAME = "RenreliaUnityKakao";
        public const string RENRELIA_TWITTER_CLASS_NAME = "RenreliaUnityTwitter";
        public const string RENRELIA_FB_CLASS_NAME = "RenreliaUnityFacebook";
        public const string RENRELIA_MEMBERDATA_CLASS_NAME = "RenreliaUnityMemberData";
        public const string RENRELIA_MESSAGE_CLASS_NAME = "RenreliaUnityMessage";
        public const string RENRELIA_UTIL_CLASS_NAME = "RenreliaUnityUtil";
        public const string RENRELIA_UI_CLASS_NAME = "RenreliaUnityUi";
        public const string RENRELIA_SERVICE_PROPERTY_CLASS_NAME = "RenreliaUnityServiceProperty";
        
        private const string RENRELIA_PACKAGE_NAME = "com.evlerel.renrelia.unity";
        
        private AndroidJavaClass _androidClass;
        
        /// <summary>
        /// Builds the fully qualified name: RENRELIA_UI_CLASS_NAME gives
        /// com.evlerel.renrelia.unity.RenreliaUnityUi.
        /// </summary>
        public RENRELIAAndroidManager(string className)
        {
            _androidClass = new AndroidJavaClass(RENRELIA_PACKAGE_NAME + "." + className);
        }
        
        /// <summary>
        /// Frees the underlying AndroidJavaClass reference; the manager must not be used after
        /// this.
        /// </summary>
        public void Dispose()
        {
            _androidClass.Dispose();
        }
        
        public void CallStatic(string methodName, params object[] args)
        {
            _androidClass.CallStatic(methodName, args);
        }
        
        /// <summary>
        /// Works like the void overload but returns the Java method's result converted to T, such
        /// as string, bool or int.
        /// </summary>
        public T CallStatic<T>(string methodName, params object[] args)
        {
            return _androidClass.CallStatic<T>(methodName, args);
        }
    }
}
