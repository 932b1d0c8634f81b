/*
 * Give every test a freshly started plug-in and helpers that play the native side. Start clears
 * the native fake and both singleton fields, creates the controller's GameObject, and scripts init
 * and state. Answer then routes a message to that object under the handle found in the last native
 * call, so a test must make the call before answering it. Because the fake and the singletons are
 * static, the assembly disables test parallelization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.evlerel.renrelia.unity;
using EVDANO.Renrelia;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENRELIA.Tests
{
    // Starts the plug-in as a game does (the controller's GameObject, RENRELIACore.CreateInstance()),
    // each time on a fresh native layer and a fresh core.
    public static class Plugin
    {
        public const string ObjectName = "RENRELIA";

        public static RENRELIACore Start(bool createInstance = true)
        {
            RenreliaNative.Reset();
            // Nulling both static instance fields makes each test's core newly created.
            typeof(RENRELIACore).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(CoreImpl).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            new GameObject(ObjectName).AddComponent<RENRELIAUnityPluginController>();
            // These are scripted before CreateInstance runs, so any init or state query during
            // creation gets an answer.
            RenreliaNative.Answer("renreliaInit", args => true);
            RenreliaNative.Answer("renreliaGetState", args => (int)RENRELIACore.RENRELIAState.RENRELIA_STATE_ONLINE);
            if (createInstance) RENRELIACore.CreateInstance();
            return RENRELIACore.GetInstance();
        }

        // The native layer's answer to the last call of method: the handle it was given, the values, then a result.
        public static void Answer(string method, string message, params object[] values)
        {
            Send(message, new object[] { Handle(method) }.Concat(values).ToArray());
        }

        public static void Send(string message, params object[] values)
        {
            RenreliaNative.Send(ObjectName, message, values);
        }

        public static object[] Result(int code = 0, int detailCode = 0, string domain = "TEST", string text = "")
        {
            // The order is domain, code, detail code, text, and the tests treat code 0 as success.
            return new object[] { domain, code, detailCode, text };
        }

        public static object[] Values(object[] values, object[] result)
        {
            return values.Concat(result).ToArray();
        }

        public static NativeCall Call(string method)
        {
            NativeCall call = RenreliaNative.LastCall(method);
            Assert.True(call != null, "no native call " + method);
            return call;
        }

        public static int Handle(string method)
        {
            object[] args = Call(method).Args;
            // The handle is the last int argument, so it has to come after every other int a
            // native method receives. In renreliaLoadGameMails, for example, the ints 3, 1, 2 and
            // 20 come earlier.
            return (int)args.Last(a => a is int);
        }
    }

    // Implements any callback or listener interface and records each call.
    public class Recorder : DispatchProxy
    {
        public readonly List<KeyValuePair<string, object[]>> Calls = new List<KeyValuePair<string, object[]>>();

        public static T For<T>(out Recorder recorder)
        {
            T proxy = Create<T, Recorder>();
            recorder = (Recorder)(object)proxy;
            return proxy;
        }

        public object[] Single(string method)
        {
            // This fails unless exactly one call has this name, then returns that call's
            // arguments.
            return Assert.Single(Calls, c => c.Key == method).Value;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            Calls.Add(new KeyValuePair<string, object[]>(targetMethod.Name, args));
            // Null suits the void callback methods recorded here.
            return null;
        }
    }
}
