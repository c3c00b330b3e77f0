/*
 * Declares a sharing service: callers pass content and target platforms, and an optional
 * ShareDelegate later receives the platform, an integer result code and a message.
 */
using GameBox.Framework;

namespace GameBox.Service.UMShare
{
    /// <summary>
    /// UMShare sends these numeric values to native code as ints, so changing them changes which
    /// platform is targeted.
    /// </summary>
    public enum SharePlatform
    {
        SINA = 0,
        WECHAT = 1,
        WECHAT_MOMENTS = 2,
        QQ = 3,
        QZONE = 4
    }

    public delegate void ShareDelegate(SharePlatform platform, int code, string message);

    public interface IUMShare : IService
    {
        void OpenShare(SharePlatform[] platforms, string text, string imagePath, string title, string targetUrl, ShareDelegate callback=null);

        void ShareTo(SharePlatform platform, string text, string imagePath, string title, string targetUrl, ShareDelegate callback = null);
    }
}
