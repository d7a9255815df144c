/*
 * Receives a native ad load failure as a code and message, or the loaded ad with a Unity
 * AndroidJavaObject list.
 */
using UnityEngine;

namespace ByteDance.Union
{
    public interface INativeAdListener
    {
        void OnError(int code, string message);

        void OnNativeAdLoad(AndroidJavaObject list, NativeAd ad);
    }
}
