// Stand-in for the Android bridge (AndroidJavaClass, AndroidJavaObject): there is no Java side; a static call prints
// what was asked.
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected readonly string className;
        public AndroidJavaObject(string className) { this.className = className; }
        public override string ToString() { return className; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "." + fieldName);
            return default(T);
        }
        public void CallStatic(string methodName, params object[] args)
        {
            EngineLoop.Print("[android] " + className + "." + methodName + "(" + string.Join(", ", args.Select(a => a?.ToString() ?? "null")) + ")");
        }
    }
}
