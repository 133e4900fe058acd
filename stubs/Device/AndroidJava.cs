// Stand-in for Unity's Android Java bridge (AndroidJavaObject, AndroidJavaClass): instead of
// going through JNI to Java, every static call and field read is answered by the stand-in phone,
// Device. Not Unity's code; only what the game's scripts call.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly string className;

        internal AndroidJavaObject(string className) { this.className = className; }

        public void CallStatic(string methodName, params object[] args)
        {
            Device.Answer(className, methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Returned<T>(methodName, Device.Answer(className, methodName, args));
        }

        public T GetStatic<T>(string fieldName)
        {
            return Returned<T>(fieldName, Device.Answer(className, fieldName, new object[0]));
        }

        private T Returned<T>(string member, object value)
        {
            if (value is T t) return t;
            if (value == null && default(T) == null) return default(T);
            throw new InvalidCastException(string.Format("{0}.{1} answered {2}, not {3}",
                className, member, value == null ? "null" : value.GetType().Name, typeof(T).Name));
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
