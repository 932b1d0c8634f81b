/*
 * Holds the static listener collections that RENRELIACallbackManager walks when the native layer
 * reports an event. The four after-event collections are Lists, which keep insertion order and
 * call a listener once per entry, while the rest are HashSets, which ignore a repeated add and
 * give no order.
 */
using System.Collections.Generic;

namespace EVDANO.Renrelia
{
    // The listeners the game adds, walked by RENRELIACallbackManager when the native layer reports an event.
    public static class RENRELIAEventListener
    {
        /// <summary>
        /// A listener added twice here is called twice, in the order added, by the matching onAfter
        /// handler.
        /// </summary>
        public static List<RENRELIACore.RENRELIAAfterLoginListener> afterLoginListenerList = new List<RENRELIACore.RENRELIAAfterLoginListener>();
        public static List<RENRELIACore.RENRELIAAfterLogoutListener> afterLogoutListenerList = new List<RENRELIACore.RENRELIAAfterLogoutListener>();
        public static List<RENRELIACore.RENRELIAAfterResetAccountListener> afterResetAccountListenerList = new List<RENRELIACore.RENRELIAAfterResetAccountListener>();
        public static List<RENRELIACore.RENRELIAAfterMappingToAccountListener> afterMappingToAccountListenerList = new List<RENRELIACore.RENRELIAAfterMappingToAccountListener>();

        /// <summary>
        /// Walked by the onBefore handlers; a second Add of the same listener is ignored.
        /// </summary>
        public static HashSet<RENRELIACore.RENRELIABeforeLoginListener> sReceiveBeforeLoginListenerSet = new HashSet<RENRELIACore.RENRELIABeforeLoginListener>();
        public static HashSet<RENRELIACore.RENRELIABeforeLogoutListener> sReceiveBeforeLogoutListenerSet = new HashSet<RENRELIACore.RENRELIABeforeLogoutListener>();
        public static HashSet<RENRELIACore.RENRELIABeforeResetAccountListener> sReceiveBeforeResetAccountListenerSet = new HashSet<RENRELIACore.RENRELIABeforeResetAccountListener>();
        public static HashSet<RENRELIACore.RENRELIABeforeMappingToAccountListener> sReceiveBeforeMappingToAccountListenerSet = new HashSet<RENRELIACore.RENRELIABeforeMappingToAccountListener>();

        /// <summary>
        /// Most onMyProfile change handlers return before parsing when this set is empty.
        /// </summary>
        public static HashSet<RENRELIAMyProfile.RENRELIAChangeMyProfileListener> sChangeMyProfileListenerSet = new HashSet<RENRELIAMyProfile.RENRELIAChangeMyProfileListener>();
        public static HashSet<RENRELIAMessage.RENRELIAReceiveMessageListener> sReceiveMessageListenerSet = new HashSet<RENRELIAMessage.RENRELIAReceiveMessageListener>();
        public static HashSet<RENRELIAMessage.RENRELIAReceivePacketListener> sReceivePacketListenerSet = new HashSet<RENRELIAMessage.RENRELIAReceivePacketListener>();
        public static HashSet<RENRELIAMessage.RENRELIAReceivePushNotificationListener> sReceivePushNotificationListenerSet = new HashSet<RENRELIAMessage.RENRELIAReceivePushNotificationListener>();
        /// <summary>
        /// Walked by onUiShow, onUiHide and onUiClose.
        /// </summary>
        public static HashSet<RENRELIAUiLauncher.RENRELIAUiEventListener> sUiEventListnerSet = new HashSet<RENRELIAUiLauncher.RENRELIAUiEventListener>();
    }
}
