// Stand-in for the Unity engine: AndroidJavaObject, the handle of a Java object on Android. There
// is no Java VM here: it does nothing.
namespace UnityEngine
{
    public class AndroidJavaObject : System.IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }
        public void Dispose() { }
    }
}
