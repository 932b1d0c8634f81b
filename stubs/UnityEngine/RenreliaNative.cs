// Stand-in for the native RENRELIA Android layer (the Java classes com.evlerel.renrelia.unity.RenreliaUnity*,
// the maker's, backed by its servers). It does no service work: it records every static call, answers as the
// running host (an example or a test) programmed it, and sends messages to the plug-in's GameObject.
// It is billing too: a purchase answers unpaid unless a test's own call programs it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace com.evlerel.renrelia.unity
{
    public class NativeCall
    {
        public string ClassName;
        public string Method;
        public object[] Args;
    }

    public static class RenreliaNative
    {
        private const string PaymentDomain = "PAYMENTSERVICE";
        private const int UnpaidCode = 1;

        public static readonly List<NativeCall> Calls = new List<NativeCall>();
        private static readonly Dictionary<string, Func<object[], object>> answers = new Dictionary<string, Func<object[], object>>();

        // The GameObject name the plug-in gave at renreliaInit: where the native layer sends its messages.
        public static string PluginObjectName { get; private set; }

        // Programs the answer to every later call of this method.
        public static void Answer(string method, Func<object[], object> answer)
        {
            answers[method] = answer;
        }

        // Forgets the calls and the programmed answers.
        public static void Reset()
        {
            Calls.Clear();
            answers.Clear();
        }

        public static NativeCall LastCall(string method)
        {
            return Calls.LastOrDefault(c => c.Method == method);
        }

        internal static object Call(string className, string method, object[] args, Type returnType)
        {
            Calls.Add(new NativeCall { ClassName = className, Method = method, Args = args });
            if (method == "renreliaInit") PluginObjectName = (string)args[3];
            Func<object[], object> answer;
            if (answers.TryGetValue(method, out answer))
            {
                return Convert(answer(args), returnType);
            }
            if (method == "renreliaPurchase" || method == "renreliaPurchaseGift")
            {
                Send(PluginObjectName, "onPurchase", args[args.Length - 1], PaymentDomain, UnpaidCode, 0, "unpaid");
            }
            return Convert(null, returnType);
        }

        // Sends a message to the plug-in's GameObject, as UnitySendMessage does.
        public static void Send(string objectName, string method, params object[] values)
        {
            GameObject target = GameObject.Find(objectName);
            if (target == null) throw new InvalidOperationException("No GameObject named " + objectName);
            target.SendMessage(method, Write(values));
        }

        // Writes values in the message format: each value as its length, a colon and its text.
        public static string Write(params object[] values)
        {
            return string.Concat(values.Select(value =>
            {
                string text = value is bool ? ((bool)value ? "true" : "false")
                    : System.Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
                return text.Length + ":" + text;
            }));
        }

        private static object Convert(object value, Type type)
        {
            if (type == typeof(void)) return null;
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            return type.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
