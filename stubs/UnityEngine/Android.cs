// Stand-in for Unity's Android bridge, UnityEngine.AndroidJavaObject/AndroidJavaClass/AndroidJavaProxy (engine and
// device not available here): a device that answers empty values. Google Play services answer "not available".
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        // ConnectionResult.SERVICE_MISSING: what a device without Google Play services answers.
        private const int ServiceMissing = 1;

        public AndroidJavaObject(string className, params object[] args)
        {
            ClassName = className;
        }

        internal string ClassName { get; private set; }

        /// <summary>
        /// Unity's Call, CallStatic, Get and GetStatic reach into Java; here nothing runs, and each
        /// returns this instead: an empty string, a new AndroidJavaObject named after the member,
        /// ServiceMissing for isGooglePlayServicesAvailable as int, otherwise the default.
        /// </summary>
        private static T Empty<T>(string methodName)
        {
            if (methodName == "isGooglePlayServicesAvailable" && typeof(T) == typeof(int))
            {
                return (T)(object)ServiceMissing;
            }
            if (typeof(T) == typeof(string))
            {
                return (T)(object)"";
            }
            if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T)))
            {
                return (T)(object)new AndroidJavaObject(methodName);
            }
            return default(T);
        }

        public void Call(string methodName, params object[] args)
        {
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Empty<T>(methodName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Empty<T>(methodName);
        }

        public T Get<T>(string fieldName)
        {
            return Empty<T>(fieldName);
        }

        public void Set<T>(string fieldName, T val)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return Empty<T>(fieldName);
        }

        public void SetStatic<T>(string fieldName, T val)
        {
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(className)
        {
        }
    }

    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface)
        {
            this.javaInterface = javaInterface;
        }
    }
}
