/*
 * Declares the share operations a component can call: one method per share target, each taking
 * only the values that target uses, plus clipboard, email, SMS, telephone and the browser's native
 * share. Every method returns a ValueTask and takes an optional CancellationToken.
 */
namespace Substantive.Blazor.WebShare;

public interface IWebShare
{
	ValueTask ShareOnFacebookAsync(Uri shareUrl, CancellationToken cancellationToken = default);
	ValueTask ShareOnKakaoAsync(Uri shareUrl, CancellationToken cancellationToken = default);
	ValueTask ShareOnLineAsync(Uri shareUrl, CancellationToken cancellationToken = default);
	ValueTask ShareOnLinkedInAsync(Uri shareUrl, CancellationToken cancellationToken = default);
	ValueTask ShareOnQZoneAsync(string title, Uri shareUrl, CancellationToken cancellationToken = default);
	ValueTask ShareOnRedditAsync(string title, Uri shareUrl, CancellationToken cancellationToken = default);
	ValueTask ShareOnTelegramAsync(string text, Uri shareUrl, CancellationToken cancellationToken = default);
	/// <summary>
	/// The null defaults for hashtags and via exist only on this declaration, so they apply only to
	/// calls made through the interface.
	/// </summary>
	ValueTask ShareOnTwitterAsync(string text, Uri shareUrl, string hashtags = null, string via = null, CancellationToken cancellationToken = default);
	ValueTask ShareOnViberAsync(string text, CancellationToken cancellationToken = default);
	ValueTask ShareOnWeChatAsync(Uri shareUrl, CancellationToken cancellationToken = default);
	ValueTask ShareOnWeiboAsync(string title, Uri shareUrl, Uri imageUrl = null, CancellationToken cancellationToken = default);
	ValueTask ShareOnWhatsAppAsync(string text, CancellationToken cancellationToken = default);
    ValueTask ShareWithClipboardAsync(string text, CancellationToken cancellationToken = default);
    ValueTask ShareWithEmailAsync(string subject, string body, string signature, CancellationToken cancellationToken = default);
    ValueTask ShareWithPlatformApiAsync(string title, string text, Uri shareUrl, CancellationToken cancellationToken = default);
    ValueTask ShareWithSmsAsync(string body, string phoneNumber = "", CancellationToken cancellationToken = default);
    /// <summary>
    /// The params array follows the optional token, so passing extension numbers positionally also
    /// means passing a token first; with none given, extensionNumbers is an empty array.
    /// </summary>
    ValueTask ShareWithTelephoneNumberAsync(string phoneNumber, CancellationToken cancellationToken = default, params string[] extensionNumbers);
}
