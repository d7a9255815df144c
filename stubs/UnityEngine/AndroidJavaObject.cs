// Stand-in for the Unity engine: AndroidJavaObject, the handle of a Java object on Android. There
// is no Java VM here: it only names the class it was made for.
namespace UnityEngine
{
    public class AndroidJavaObject : System.IDisposable
    {
        public readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
        public void Dispose() { }
    }
}
