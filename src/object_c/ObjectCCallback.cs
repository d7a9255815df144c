using UnityEngine;

namespace object_c
{
    /// <summary>
    /// The game's side of the iOS purchase bridge, on the "Singleton" root of the App Store version.
    /// </summary>
    public class ObjectCCallback : MonoBehaviour
    {
    }
}
