// Stand-in for the Unity engine (UnityEngine.dll): only what the plug-in, the examples and the tests call,
// each doing what Unity does, plainly. No engine, no scene, no renderer runs here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Does nothing in this stub; Unity keeps the object alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        // Unity steps a coroutine once a frame; with no frames here it runs to its end at once.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext()) { }
        }
    }

    public sealed class GameObject : Object
    {
        private static readonly List<GameObject> sceneObjects = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            sceneObjects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return sceneObjects.FindLast(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component
        {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            // Only Awake runs in this stub. Unity also calls OnEnable at once and Start before the
            // next frame.
            Invoke(component, "Awake", new object[0]);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found) return found;
            }
            return null;
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                // A message with no matching method is silently skipped in this stub. Unity's
                // SendMessage, by default, logs an error when no receiver exists.
                Invoke(component, methodName, new[] { value });
            }
        }

        private static void Invoke(Component component, string methodName, object[] args)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                Array.ConvertAll(args, a => a == null ? typeof(string) : a.GetType()), null);
            if (method != null)
            {
                try { method.Invoke(component, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
    }

    public class Texture2D
    {
        public byte[] bytes;
    }

    // Fetches the URL (http, https or file) at once; isDone, error and texture as Unity's WWW sets them.
    public class WWW : IDisposable
    {
        public bool isDone { get; private set; }
        public string error { get; private set; }
        public Texture2D texture { get; private set; }

        public WWW(string url)
        {
            try
            {
                Uri uri = new Uri(url);
                byte[] bytes;
                if (uri.IsFile)
                {
                    bytes = File.ReadAllBytes(uri.LocalPath);
                }
                else
                {
                    using (HttpClient client = new HttpClient())
                    {
                        bytes = client.GetByteArrayAsync(uri).GetAwaiter().GetResult();
                    }
                }
                // Keeps the fetched bytes as they are in this stub. Unity's WWW decodes them into
                // an image.
                texture = new Texture2D { bytes = bytes };
                error = string.Empty;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            isDone = true;
        }

        // The fetch above holds nothing open once it returns.
        public void Dispose()
        {
        }
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class StackTraceUtility
    {
        public static string ExtractStackTrace()
        {
            return new StackTrace(1, true).ToString();
        }
    }

    // This machine's values; the graphics ones are plain, as with no graphics device.
    public static class SystemInfo
    {
        public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
        public static string deviceModel { get { return Environment.MachineName; } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static int graphicsMemorySize { get { return 0; } }
        public static int maxTextureSize { get { return 0; } }
    }
}
