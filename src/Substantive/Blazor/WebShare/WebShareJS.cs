/*
 * Implements IWebShare in the browser through Blazor JS interop. Most methods follow one path:
 * turn a possibly null URI into text and put the values into an anonymous object.
 * UriUtils.CreateUri then combines that object with what LinkedResourceUtils returns for a
 * WebShareSupportPlatform member, and the result goes to window.open with target "_blank". Email,
 * SMS and telephone build their URIs with other UriUtils helpers, and clipboard calls
 * navigator.clipboard.writeText directly. Only ShareWithPlatformApiAsync uses the JavaScript
 * module, which is imported lazily and released in DisposeAsync.
 */
using System.Reflection;
using Microsoft.JSInterop;

namespace Substantive.Blazor.WebShare;

public class WebShareJS : IWebShare, IAsyncDisposable
{
	/// <summary>
	/// Imports the module at most once, on first Value access; the default Lazy mode lets only one
	/// thread run the factory, so concurrent first calls share one import task. A faulted import
	/// task stays cached, so later calls rethrow the same failure.
	/// </summary>
	private readonly Lazy<Task<IJSObjectReference>> jsModuleTask;
	private readonly IJSRuntime jsRuntime;

	public WebShareJS(IJSRuntime jsRuntime)
	{
		this.jsRuntime = jsRuntime;
		// The path uses the assembly name of the runtime type, so a subclass in another assembly
		// resolves its own ./_content/<assembly>/js folder; the factory does not run here, only
		// when Value is first read.
		this.jsModuleTask = new(
			() => jsRuntime.InvokeAsync<IJSObjectReference>(
				"import",
				"./_content/" + this.GetType().GetTypeInfo().Assembly.GetName().Name + "/js/JSInteropAdapter.min.js")
			.AsTask());
	}

    public ValueTask ShareOnFacebookAsync(Uri shareUrl, CancellationToken cancellationToken = default)
	{
		// A null shareUrl becomes an empty string instead of throwing; the other URL-based methods
		// repeat this step with their own property names.
		var encodeShareUrl = shareUrl is null ? string.Empty : shareUrl.ToString();
		var externalArguments = new { ShareUrl = encodeShareUrl};
		var requestUrl = UriUtils.CreateUri(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.Facebook), externalArguments);

		// The returned ValueTask completes when the window.open call returns; it does not report
		// whether anything was shared, and the token only cancels the interop call.
		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	public ValueTask ShareOnKakaoAsync(Uri shareUrl, CancellationToken cancellationToken = default)
	{
		var encodeShareUrl = shareUrl is null ? string.Empty : shareUrl.ToString();
		var externalArguments = new { Url = encodeShareUrl };
		var requestUrl = UriUtils.CreateUri(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.Kakao), externalArguments);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	public ValueTask ShareOnLineAsync(Uri shareUrl, CancellationToken cancellationToken = default)
	{
		var encodeShareUrl = shareUrl is null ? string.Empty : shareUrl.ToString();
		var externalArguments = new { Url = encodeShareUrl };
		var requestUrl = UriUtils.CreateUri(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.Line), externalArguments);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	public ValueTask ShareOnLinkedInAsync(Uri shareUrl, CancellationToken cancellationToken = default)
	{
		var encodeShareUrl = shareUrl is null ? string.Empty : shareUrl.ToString();
		var externalArguments = new { Url = encodeShareUrl };
		var requestUrl = UriUtils.CreateUri(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.LinkedIn), externalArguments);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	public ValueTask ShareOnQZoneAsync(string title, Uri shareUrl, CancellationToken cancellationToken = default)
	{
		var encodeShareUrl = shareUrl is null ? string.Empty : shareUrl.ToString();
		var externalArguments = new { Title = title, Url = encodeShareUrl };
		var requestUrl = UriUtils.CreateUri(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.QZone), externalArguments);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	public ValueTask ShareOnRedditAsync(string title, Uri shareUrl, CancellationToken cancellationToken = default)
	{
		var encodeShareUrl = shareUrl is null ? string.Empty : shareUrl.ToString();
		var externalArguments = new { Title = title, Url = encodeShareUrl };
		var requestUrl = UriUtils.CreateUri(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.Reddit), externalArguments);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	public ValueTask ShareOnTelegramAsync(string text, Uri shareUrl, CancellationToken cancellationToken = default)
	{
		var encodeShareUrl = shareUrl is null ? string.Empty : shareUrl.ToString();
		var externalArguments = new { Text = text, Url = encodeShareUrl };
		var requestUrl = UriUtils.CreateUri(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.Telegram), externalArguments);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	/// <summary>
	/// No defaults are declared for hashtags and via here, so code holding a WebShareJS reference
	/// must pass both, while calls through IWebShare get null for each.
	/// </summary>
	public ValueTask ShareOnTwitterAsync(string text, Uri shareUrl, string hashtags, string via, CancellationToken cancellationToken = default)
	{
		var encodeShareUrl = shareUrl is null ? string.Empty : shareUrl.ToString();
		var externalArguments = new { Text = text, Url = encodeShareUrl, Hashtags = hashtags, Via = via };
		var requestUrl = UriUtils.CreateUri(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.Twitter), externalArguments);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	/// <summary>
	/// Viber and WhatsApp build the link from text alone, so any URL to share has to be part of
	/// that text.
	/// </summary>
	public ValueTask ShareOnViberAsync(string text, CancellationToken cancellationToken = default)
	{
		var externalArguments = new { Text = text };
		var requestUrl = UriUtils.CreateUri(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.Viber), externalArguments);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	public ValueTask ShareOnWeChatAsync(Uri shareUrl, CancellationToken cancellationToken = default)
	{
		var encodeShareUrl = shareUrl is null ? string.Empty : shareUrl.ToString();
		var externalArguments = new { Url = encodeShareUrl };
		var requestUrl = UriUtils.CreateUri(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.WeChat), externalArguments);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	public ValueTask ShareOnWeiboAsync(string title, Uri shareUrl, Uri imageUrl = null, CancellationToken cancellationToken = default)
	{
		var encodeShareUrl = shareUrl is null ? string.Empty : shareUrl.ToString();
		var encodeImageUrl = imageUrl is null ? string.Empty : imageUrl.ToString();
		var externalArguments = new { Title = title, Url = encodeShareUrl, Image = encodeImageUrl };
		var requestUrl = UriUtils.CreateUri(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.Weibo), externalArguments);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	public ValueTask ShareOnWhatsAppAsync(string text, CancellationToken cancellationToken = default)
	{
		var externalArguments = new { Text = text };
		var requestUrl = UriUtils.CreateUri(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.WhatsApp), externalArguments);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

    public ValueTask ShareWithClipboardAsync(string text, CancellationToken cancellationToken = default)
    {
		// Success depends on the browser granting clipboard access; a rejected promise surfaces as
		// a JSException when the returned task is awaited.
		return jsRuntime.InvokeVoidAsync("navigator.clipboard.writeText", cancellationToken, text);
	}

    public ValueTask ShareWithEmailAsync(string subject, string body, string signature, CancellationToken cancellationToken = default)
    {
		// Keeps only parts that are not null or whitespace and joins them with a blank line: body
		// "Hi" and signature "Thanks" give "Hi\n\nThanks", a null signature gives just "Hi", and
		// two empty parts give an empty string.
		var mailBody = string.Join("\n\n", new[] { body, signature }.Where(s => !string.IsNullOrWhiteSpace(s)));
		var requestUrl = UriUtils.CreateEmailUri(subject, mailBody);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	public async ValueTask ShareWithPlatformApiAsync(string title, string text, Uri shareUrl, CancellationToken cancellationToken = default)
	{
		// Awaiting the cached task triggers the module import on first use; ConfigureAwait(false)
		// lets the continuation run without the captured context.
		var jsModule = await this.jsModuleTask.Value.ConfigureAwait(false);
		// The Uri is handed to the interop layer as-is and serialized there; the function is
		// looked up by name on the imported module.
		await jsModule.InvokeVoidAsync("shareWithWebShareApi", cancellationToken, title, text, shareUrl).ConfigureAwait(false);
    }

    public ValueTask ShareWithSmsAsync(string body, string phoneNumber = "", CancellationToken cancellationToken = default)
    {
		var requestUrl = UriUtils.CreateSmsUri(body, phoneNumber);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	public ValueTask ShareWithTelephoneNumberAsync(string phoneNumber, CancellationToken cancellationToken = default, params string[] extensionNumbers)
	{
		// With no extensions, UriUtils receives an empty array rather than null, because of how
		// params binds.
		var requestUrl = UriUtils.CreateTelUri(phoneNumber, extensionNumbers);

		return jsRuntime.InvokeVoidAsync("open", cancellationToken, requestUrl, "_blank");
	}

	public async ValueTask DisposeAsync()
	{
		// Checking IsValueCreated keeps disposal from importing a module that was never used.
		// Reading Value afterwards only returns the existing task, and a faulted import rethrows
		// at that await.
		if (this.jsModuleTask.IsValueCreated)
		{
			var jsModule = await this.jsModuleTask.Value.ConfigureAwait(false);
			await jsModule.DisposeAsync().ConfigureAwait(false);
		}

		GC.SuppressFinalize(this);
	}
}
