/*
 * Lists the share targets, numbered in hundreds bands. The link-based members carry a
 * LinkedResource attribute, which WebShareJS reads through LinkedResourceUtils.GetLinkedResource.
 */
namespace Substantive.Blazor.WebShare
{
    using global::Utilities.WebUtilities;

    public enum WebShareSupportPlatform
    {
        /// <summary>
        /// Native and the 1xx members carry no attribute; WebShareJS reaches those routes without a
        /// platform lookup.
        /// </summary>
        Native = 0,

        Clipboard = 101,
        Email = 102,
        Sms = 103,
        TelephoneNumber = 104,

        [LinkedResource("https://twitter.com/intent/tweet")]
		Twitter = 201,

        [LinkedResource("https://www.facebook.com/share.php")]
        Facebook = 202,

        [LinkedResource("https://www.linkedin.com/sharing/share-offsite")]
        LinkedIn = 203,

        [LinkedResource("http://www.reddit.com/submit")]
        Reddit = 204,

        [LinkedResource("https://api.whatsapp.com/send")]
        WhatsApp = 301,

        [LinkedResource("")]
        Messenger = 302,

        [LinkedResource("https://social-plugins.line.me/lineit/share")]
        Line = 304,

        [LinkedResource("")]
        Snapchat = 305,

        /// <summary>
        /// This member and WeChat use app URI schemes instead of http(s), so opening them does
        /// something only where an installed app or the OS handles the scheme.
        /// </summary>
        [LinkedResource("viber://forward")]
        Viber = 306,

        [LinkedResource("https://story.kakao.com/share")]
        Kakao = 307,

        [LinkedResource("https://t.me/share/url")]
        Telegram = 401,

        [LinkedResource("")]
        Signal = 402,

        [LinkedResource("https://sns.qzone.qq.com/cgi-bin/qzshare/cgi_qzshare_onekey")]
        QZone = 501,

        [LinkedResource("https://service.weibo.com/share/share.php")]
        Weibo = 502,

        [LinkedResource("weixin://dl/businessWebview/link")]
        WeChat = 503,

        [LinkedResource("")]
        QQ = 504
	}
}
