/*
 * Checks that RENRELIAConfiguration's static properties, and the instance methods of its
 * singleton, send each value to a native setter and read it back through a native getter. It also
 * covers how launching zones and log levels map to and from their names. Because the native layer
 * is scripted, the Keep helper makes each getter echo what its setter was given, turning every set
 * followed by a get into a round trip through both conversions.
 */
using com.evlerel.renrelia.unity;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class ConfigurationTests
    {
        // The native layer keeps what the setter gave and answers it to the getter.
        private static void Keep(string setter, string getter)
        {
            // Call runs when the getter is asked, not when Keep is registered, so the getter
            // always returns the argument of the most recent setter call.
            RenreliaNative.Answer(getter, args => Call(setter).Args[0]);
        }

        [Fact]
        public void PropertiesAreSetAndReadBackThroughTheNativeLayer()
        {
            Start();
            // Getter names do not always mirror setter names; the welcome message setter, for one,
            // pairs with renreliaIsShowUiWelcomeMessage. That is why each pair is listed
            // explicitly.
            Keep("renreliaSetAddressLaunching", "renreliaGetAddressLaunching");
            Keep("renreliaSetMarketCode", "renreliaGetMarketCode");
            Keep("renreliaSetTimeoutTcp", "renreliaGetTimeoutTcp");
            Keep("renreliaSetTimeoutHttp", "renreliaGetTimeoutHttp");
            Keep("renreliaSetUsePush", "renreliaIsUsePush");
            Keep("renreliaSetShowUiVersionCheck", "renreliaIsShowUiVersionCheck");
            Keep("renreliaSetShowUiMaintenance", "renreliaIsShowUiMaintenance");
            Keep("renreliaSetUiWelcomeMessage", "renreliaIsShowUiWelcomeMessage");
            Keep("renreliaSetWebviewHardwareAccelerate", "renreliaIsWebviewHardwareAccelerate");

            // Each value passes through its native setter and comes back through the Keep getter,
            // so the assertions below fail if either direction alters it.
            RENRELIAConfiguration.LaunchingAddress = "https://launch.example";
            RENRELIAConfiguration.MarketCode = "GG";
            RENRELIAConfiguration.TimeoutTCP = 15000L;
            RENRELIAConfiguration.TimeoutHTTP = 20000L;
            RENRELIAConfiguration.UsePush = true;
            RENRELIAConfiguration.UseUiForVersionCheck = false;
            RENRELIAConfiguration.UseUiForMaintenance = true;
            RENRELIAConfiguration.UseUiForWelcomeMessage = true;
            RENRELIAConfiguration.UseWebviewHardwareAcceleration = true;

            Assert.Equal("https://launch.example", RENRELIAConfiguration.LaunchingAddress);
            Assert.Equal("GG", RENRELIAConfiguration.MarketCode);
            Assert.Equal(15000L, RENRELIAConfiguration.TimeoutTCP);
            Assert.Equal(20000L, RENRELIAConfiguration.TimeoutHTTP);
            Assert.True(RENRELIAConfiguration.UsePush);
            Assert.False(RENRELIAConfiguration.UseUiForVersionCheck);
            Assert.True(RENRELIAConfiguration.UseUiForMaintenance);
            Assert.True(RENRELIAConfiguration.UseUiForWelcomeMessage);
            Assert.True(RENRELIAConfiguration.UseWebviewHardwareAcceleration);

            // The key and value go to the native method as its only two arguments, key first.
            RENRELIAConfiguration.SetConfigurationInfo("RENRELIA_ENFORCED_DEVICE_LOGIN", "true");
            Assert.Equal(new object[] { "RENRELIA_ENFORCED_DEVICE_LOGIN", "true" }, Call("renreliaSetConfigurationItem").Args);
            // The getter answer is built from its argument, so getting back "value of k" proves
            // the requested key is forwarded.
            RenreliaNative.Answer("renreliaGetConfigurationItem", args => "value of " + args[0]);
            Assert.Equal("value of k", RENRELIAConfiguration.GetConfigurationInfo("k"));
        }

        [Fact]
        public void LaunchingZoneAndLogLevelAreMappedToAndFromTheirNames()
        {
            Start();
            Keep("renreliaSetLaunchingZone", "renreliaGetLaunchingZone");
            Keep("renreliaSetDebugLevel", "renreliaGetDebugLevel");
            // Index n of each array is the name expected for enum value n. The loop therefore
            // checks both directions: the name sent for a value, and the value parsed back from
            // that name.
            string[] zones = { "ALPHA-KR", "ALPHA-JP", "ALPHA-US", "KAKAOGAME", "REAL-KR", "REAL-JP", "REAL-US" };
            for (int zone = 0; zone < zones.Length; zone++)
            {
                RENRELIAConfiguration.LaunchingZone = (RENRELIALaunchingZoneType)zone;
                Assert.Equal(zones[zone], Call("renreliaSetLaunchingZone").Args[0]);
                Assert.Equal((RENRELIALaunchingZoneType)zone, RENRELIAConfiguration.LaunchingZone);
            }
            string[] levels = { "NONE", "LOW", "MIDDLE", "HIGH" };
            for (int level = 0; level < levels.Length; level++)
            {
                RENRELIAConfiguration.LogLevel = (RENRELIALogLevelType)level;
                Assert.Equal(levels[level], Call("renreliaSetDebugLevel").Args[0]);
                Assert.Equal((RENRELIALogLevelType)level, RENRELIAConfiguration.LogLevel);
            }

            // A zone name outside the list is expected to read back as ALPHA_KR.
            RenreliaNative.Answer("renreliaGetLaunchingZone", args => "PLATFORMQA-KR");
            Assert.Equal(RENRELIALaunchingZoneType.ALPHA_KR, RENRELIAConfiguration.LaunchingZone);
        }

        [Fact]
        public void DeprecatedInstanceMethodsReachTheSameNativeSettings()
        {
            Start();
            // GetInstance must return the same object on every call.
            RENRELIAConfiguration configuration = RENRELIAConfiguration.GetInstance();
            Assert.Same(configuration, RENRELIAConfiguration.GetInstance());
            Keep("renreliaSetConfigurationItem", "renreliaGetConfigurationItem");
            Keep("renreliaSetLocale", "renreliaGetLocale");
            Keep("renreliaSetHeartBeatTimeInterval", "renreliaGetHeartBeatTimeInterval");
            Keep("renreliaSetLncRefreshTimeInterval", "renreliaGetLncRefreshTimeInterval");
            Keep("renreliaSetEnforcedDeviceLogin", "renreliaIsEnforcedDeviceLogin");
            Keep("renreliaSetDebugLevel", "renreliaGetDebugLevel");
            Keep("renreliaSetResendFailedData", "renreliaIsResendFailedData");
            Keep("renreliaSetWebviewHardwareAccelerate", "renreliaIsWebviewHardwareAccelerate");
            // The real-zone flag has no setter among these pairs, so its getter is answered
            // directly.
            RenreliaNative.Answer("renreliaIsRealLaunchingZone", args => true);

            configuration.SetConfigurationItem("k", "v");
            configuration.SetLocale("ko_KR");
            configuration.SetHeartBeatTimeInterval(30L);
            configuration.SetLncRefreshTimeInterval(60L);
            configuration.SetEnforcedDeviceLogin(true);
            configuration.SetLogLevel(RENRELIALogLevelType.MIDDLE);
            configuration.SetResendFailedData(true);
            configuration.setWebviewHardwareAccelerate(true);

            // Keep echoes the setter's first argument, which for a configuration item is the key
            // k. The getter therefore answers k whatever key is requested.
            Assert.Equal("k", configuration.GetConfigurationItem("ignored"));
            Assert.Equal("ko_KR", configuration.GetLocale());
            Assert.Equal(30L, configuration.GetHeartBeatTimeInterval());
            Assert.Equal(60L, configuration.GetLncRefreshTimeInterval());
            Assert.True(configuration.IsEnforcedDeviceLogin());
            Assert.Equal(RENRELIALogLevelType.MIDDLE, configuration.GetLogLevel());
            // GetDebugLevel returns the native name as stored, while GetLogLevel above parses that
            // same name back to MIDDLE.
            Assert.Equal("MIDDLE", configuration.GetDebugLevel());
            Assert.True(configuration.IsResendFailedData());
            Assert.True(configuration.isWebviewHardwareAccelerate());
            Assert.True(configuration.IsRealLaunchingZone());
        }
    }
}
