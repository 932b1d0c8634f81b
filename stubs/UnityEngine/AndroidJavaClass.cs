// Stand-in for Unity's AndroidJavaClass: no Java VM runs here, so every static call goes to the
// stand-in of the native RENRELIA layer (com.evlerel.renrelia.unity.RenreliaNative).
using System;
using com.evlerel.renrelia.unity;

namespace UnityEngine
{
    public class AndroidJavaClass : IDisposable
    {
        private readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            RenreliaNative.Call(className, methodName, args, typeof(void));
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)RenreliaNative.Call(className, methodName, args, typeof(T));
        }

        /// <summary>
        /// Disposing frees nothing here, unlike Unity's, which releases the Java reference.
        /// </summary>
        public void Dispose() { }
    }
}
