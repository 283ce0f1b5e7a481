// Unity engine stand-in: a Java object on Android. There is no Android device here: a call is
// taken and printed.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly string javaName;

        public AndroidJavaObject(string className)
        {
            javaName = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(javaName + "." + fieldName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Debug.Log("Android: " + javaName + "." + methodName + "(" + string.Join(", ", System.Array.ConvertAll(args, a => a is AndroidJavaObject ? ((AndroidJavaObject)a).javaName : "" + a)) + ")");
        }
    }
}
