// Stand-in for the platform SDK behind sdk.SDKManager: the common SDK (init, sign-in, sign-out),
// the tool SDK (init, device tracking) and the shield that hands out the protected login address.
// Nothing leaves the machine: every call is recorded in SDKCalls.calls and logged.
using System.Collections.Generic;
using UnityEngine;

namespace PlatformSDK
{
    public static class SDKCalls
    {
        public static readonly List<string> calls = new List<string>();

        static SDKCalls() { FrameDriver.Resetting += () => { calls.Clear(); Shield.loginIpPort = null; }; }

        internal static void Record(string call)
        {
            calls.Add(call);
            Debug.Log("[PlatformSDK] " + call);
        }
    }

    public class CommonSDK
    {
        public void init() { SDKCalls.Record("CommonSDK.init"); }
        // No sign-in service here: the call is recorded and no account signs in.
        public void login() { SDKCalls.Record("CommonSDK.login"); }
        public void logout() { SDKCalls.Record("CommonSDK.logout"); }
    }

    public class ToolSDK
    {
        public void init() { SDKCalls.Record("ToolSDK.init"); }
        public void sendDeviceUniqueIdentifier(string step, string deviceId) { SDKCalls.Record("ToolSDK.track " + step + " " + deviceId); }
    }

    public static class Shield
    {
        // "ip:port" the shield would hand out; null when no shield runs (the default here).
        public static string loginIpPort;

        public static string RequestLoginIpPort()
        {
            SDKCalls.Record("Shield.RequestLoginIpPort");
            return loginIpPort;
        }
    }
}
