/*
 * Declares static entry points for image picking, device status, audio recording, HTTP transfer,
 * login, sharing, payment and two parallel families of ad calls. Every void method has an empty
 * body, so calls have no effect, and the two value-returning methods always return zero. No class
 * declares a field, so no state is shared between calls and no call order is required; an init
 * method need not run before the others. Callers waiting for a message sent to a named game object
 * get none from this code.
 */
using System;
using UnityEngine;

namespace object_c
{
    #region ImageTool
    /// <summary>
    /// None of these methods reads its arguments, so any values passed, including null strings, are
    /// accepted and have no effect.
    /// </summary>
    public class SystemUtilsOperation
    {
        /// <summary>
        /// crop, outputX and outputY are ignored, and nothing is sent to the object named by
        /// gameObjectName, so a caller waiting for a picked image gets no reply.
        /// </summary>
        public static void pickPictureFromAlbum(String compressFormat, bool crop, int outputX, int outputY, String gameObjectName)
        {

        }

        public static void pickPictureFromCamera(String compressFormat, bool crop, int outputX, int outputY, String gameObjectName)
        {

        }

        public static float getBatteryRemainingPower()
        {
            // Returns 0.0f on every call, so a caller that compares it with a threshold always
            // sees zero remaining.
            return 0.0f;
        }

        public static void vibrateDevice()
        {

        }
    }
    #endregion

    #region GameAudioManager
    /// <summary>
    /// Keeps no list of audio names, so addAudionName, deleteAudio and clear do not change what
    /// playAudio or startRecord see.
    /// </summary>
    public class GameAudioManager
    {
        public static void initAudio(String audiosTargetDir)
        {

        }
        /// <summary>
        /// The value is not stored, so no later recording is checked against a minimum length.
        /// </summary>
        public static void setMinimumTime(float minimumSeconds)
        {

        }
        public static void clear()
        {

        }

        public static void deleteAudio(String audioName)
        {

        }
        public static void addAudionName(String audio)
        {

        }

        public static void startRecord(String audioName)
        {

        }

        /// <summary>
        /// Neither this method nor startRecord holds state, so calling it without a prior
        /// startRecord, or twice, is harmless.
        /// </summary>
        public static void stopRecord()
        {

        }

        public static void playAudio(String audioName)
        {

        }
    }
    #endregion

    #region AsyncHttpClient
    /// <summary>
    /// initAsyncClient stores no base URL, so passing relativeUrl as true in later calls combines
    /// the path with nothing here.
    /// </summary>
    public class AsyncHttpClient
    {
        public static void initAsyncClient(String baseUrl)
        {

        }
        /// <summary>
        /// Does not forward to downloadFile; both overloads are empty on their own, and the
        /// vibrator value is ignored in each.
        /// </summary>
        public static void downloadFileDefault(String url, bool relativeUrl, String destPath, String destFileName, int vibrator, String gameObjectName)
        {

        }

        public static void downloadFile(String url, bool relativeUrl, String destPath, bool relativePath, String destFileName, int vibrator, String gameObjectName)
        {

        }

        /// <summary>
        /// No file is read from fileAbsolutePath, so a missing path raises no error.
        /// </summary>
        public static void uploadFile(String url, bool relativeUrl, String destFileName, String fileAbsolutePath, String gameObjectName)
        {
        }
    }
    #endregion

    #region MainAppController
    public class MainAppController
    {
        /// <summary>
        /// The name is not kept, so the login, share and pay calls below have no object to report
        /// results to.
        /// </summary>
        public static void setUnityGameObjectName(String gameObjectName)
        {

        }
        public static void requestWXLogin()
        {

        }
        public static void requestWXWebShare(int scene, String shareTitle, String shareText, String iconPath, String webUrl)
        {

        }
        public static void requestWXImageShare(int scene, String iconPath, String imagePath)
        {

        }

        public static int getRoomID()
        {
            // Always returns 0, whether or not clearRoomID was called first.
            return 0;
        }

        public static void clearRoomID()
        {

        }


        /// <summary>
        /// price, amount and count arrive as strings and are never parsed here, so a value such as
        /// "abc" raises no exception.
        /// </summary>
        public static void requestPay(String goodsID, String goodsName, String goodsDesc, String quantifier, String cpOrderID, String callbackUrl, String extrasParams,
                                      String price, String amount, String count, String serverName, String serverID, String gameRoleName, String gameRoleID, String gameRoleBalance,
                                      String vipLevel, String gameRoleLevel, String partyName)
        {

        }

        /// <summary>
        /// The six image slots are ignored whatever flag is passed, so empty or null entries make
        /// no difference.
        /// </summary>
        public static void ShareMutilPic(int flag, String desc, String img1, String img2, String img3, String img4, String img5, String img6)
        {

        }
        public static void InitPaySdk(String payAppId, String partnerId)
        {

        }
    }
    #endregion

    /// <summary>
    /// Matches GDTInterface method for method, with the prefix dropped, except that initRewardVideo
    /// takes one code id and a userId where the other takes three code ids.
    /// </summary>
    public class CSJInterface
    {
        public static void initCSJ(string appId) { }
        /// <summary>
        /// Nothing is saved, so the switch set through setSplashAdSwitch has no stored code id to
        /// act on.
        /// </summary>
        public static void savePref(string appId, string splashCodeId) { }
        // ： Banner
        public static void initBannerExpress(string callbackFunc, string bannerCodeId, int count, int width, int height, int left, int top) { }
        //  ： 插屏
        public static void initInteractionExpress(string callbackFunc, string interactionCodeId, int width, int height) { }
        //  ： 激励视频
        public static void initRewardVideo(string callbackFunc, int width, int height, int count, string rewardVideoCodeId, string userId) { }
        //  ： Feed
        public static void initFeed(string callbackFunc, string feedCodeId, int count) { }

        // ： 公共接口

        // 设置 开屏/闪屏 开关
        public static void setSplashAdSwitch(string sFlag) { }
        // 开始预拉取广告数据
        public static void preloadADs() { }
        // 弹出激励视频弹窗
        public static void showRewardVideo() { }
        // 拉取并加载下一个banner广告
        public static void reqNextBanner(int width, int height) { }
        // 显示banner
        public static void showBanner() { }
        // 隐藏banner
        public static void hideBannerExpress() { }
        //  显示插屏弹窗
        public static void showInteractionExpress() { }
        // 判断是否达到激励条件
        public static void isSplashAdRewardValid() { }
        // 显示feed流
        public static void showFeed(float left, float top) { }
        // 隐藏feed流
        public static void hideFeed() { }
        // 拉取下一组feed广告数据
        public static void loadFeed() { }

        // : Feed广告属性配置
        public static void setFeedTitle(int fontSize, string color) { }
        /// <summary>
        /// None of these feed setters stores its values, so loadFeed and showFeed use no configured
        /// sizes, fonts or colors.
        /// </summary>
        public static void setFeedTitleSize(int width, int height) { }
        public static void setFeedDescription(int fontSize, string color) { }
        public static void setFeedDescriptionSize(int width, int height) { }
        public static void setFeedCreativeBtnText(int fontSize, string textColor) { }
        public static void setFeedCreativeBtnBackground(string color) { }
        public static void setFeedCreativeBtnSize(int width, int height) { }
        public static void setFeedImageViewSize(int width, int height) { }
    }

    public class GDTInterface
    {
        /// <summary>
        /// Takes the same role as initCSJ for this family; the two classes share no state, so
        /// calling both has no combined effect.
        /// </summary>
        public static void initGDT(string appId) { }
        public static void saveGDTPref(string appId, string splashCodeId) { }
        // ： Banner
        public static void initGDTBannerExpress(string callbackFunc, string bannerCodeId, int count, int width, int height, int left, int top) { }
        // ： 插屏
        public static void initGDTInteractionExpress(string callbackFunc, string interactionCodeId, int width, int height) { }
        // ： 激励视频
        public static void initGDTRewardVideo(string callbackFunc, int width, int height, int count, string rewardVideoCodeId1, string rewardVideoCodeId2, string rewardVideoCodeId3) { }
        // ： Feed
        public static void initGDTFeed(string callbackFunc, string feedCodeId, int count) { }

        // ： 公共接口

        // 设置 开屏/闪屏 开关
        public static void setGDTSplashAdSwitch(string sFlag) { }
        // 开始预拉取广告数据
        public static void preloadGDTADs() { }
        // 弹出激励视频弹窗
        public static void showGDTRewardVideo() { }
        // 拉取并加载下一个banner广告
        public static void reqGDTNextBanner(int width, int height) { }
        // 显示banner
        public static void showGDTBanner() { }
        // 隐藏banner
        public static void hideGDTBannerExpress() { }
        // 显示插屏弹窗
        public static void showGDTInteractionExpress() { }
        // 判断是否达到激励条件
        public static void isGDTSplashAdRewardValid() { }
        // 显示feed流
        public static void showGDTFeed(float left, float top) { }
        // 隐藏feed流
        public static void hideGDTFeed() { }
        // 拉取下一组feed广告数据
        public static void loadGDTFeed() { }

        // : Feed广告属性配置
        public static void setGDTFeedTitle(int fontSize, string color) { }
        /// <summary>
        /// These setters store nothing, so the order in which they run relative to loadGDTFeed does
        /// not matter.
        /// </summary>
        public static void setGDTFeedTitleSize(int width, int height) { }
        public static void setGDTFeedDescription(int fontSize, string color) { }
        public static void setGDTFeedDescriptionSize(int width, int height) { }
        public static void setGDTFeedCreativeBtnText(int fontSize, string textColor) { }
        public static void setGDTFeedCreativeBtnBackground(string color) { }
        public static void setGDTFeedCreativeBtnSize(int width, int height) { }
        public static void setGDTFeedImageViewSize(int width, int height) { }
    }

}
