using System;
using UnityEngine;
using PlatformSDK;

namespace sdk
{
    /// <summary>
    /// The game's door to the platform SDK: init, sign-in, device tracking and the shield's login
    /// address. The server addresses are settings: nothing here names a host.
    /// </summary>
    public class SDKManager : Utils.Singleton<SDKManager>
    {
        public static string NoticeUrl = "";
        public static string VersionXMLUrl = "";
        public static string AudioUpUrl = "";

        // "ip:port" from the shield, null until asked or when no shield runs.
        private static string _loginIpPort;

        private readonly ToolSDK _toolSDK = new ToolSDK();
        private readonly CommonSDK _commonSDK = new CommonSDK();

        public CommonSDK CommonSDKInterface
        {
            get { return _commonSDK; }
        }

        public static bool isAppStoreVersion()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer;
        }

        public void initToolSDK()
        {
            _toolSDK.init();
        }

        public void initCommonSDK()
        {
            _commonSDK.init();
        }

        /// <summary>
        /// Tracks how far a new player got, by device: "1" game started, "2" started after the hot
        /// patch, "5" login screen shown.
        /// </summary>
        public void sendNewbieguideDeviceUniqueIdentifier(string step)
        {
            _toolSDK.sendDeviceUniqueIdentifier(step, SystemInfo.deviceUniqueIdentifier);
        }

        public static void RequestTaiJiDunLoginIpPort()
        {
            _loginIpPort = Shield.RequestLoginIpPort();
        }

        /// <summary>
        /// The url sent through the shield: its host and port replaced by the shield's, unchanged
        /// when no shield address is known.
        /// </summary>
        public static string GetSaveUrl(string url)
        {
            if (string.IsNullOrEmpty(_loginIpPort) || string.IsNullOrEmpty(url))
            {
                return url;
            }
            string[] ipPort = _loginIpPort.Split(':');
            UriBuilder builder = new UriBuilder(url);
            builder.Host = ipPort[0];
            if (ipPort.Length > 1)
            {
                builder.Port = int.Parse(ipPort[1]);
            }
            return builder.Uri.ToString();
        }
    }
}
