namespace EVDANO.Renrelia {
	public class NativePluginManager {
		// Has the native layer release the object with this number.
		public static void ReleaseObject(int objectNum) {
			// Disposed by using right after the call, even if the call throws.
			using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_CORE_CLASS_NAME))
				androidClass.CallStatic("renreliaReleaseObject", objectNum);
		}
	}
}
