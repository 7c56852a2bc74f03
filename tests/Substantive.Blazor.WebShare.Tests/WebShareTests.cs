/*
 * Each test resolves IWebShare from a scope whose IJSRuntime is the recorder, calls share methods,
 * and compares the recorded JS calls with expected text. The tests check share URLs, mailto, sms
 * and tel strings, and the lazily imported module's use and disposal, plus the URI and
 * linked-resource helpers.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using Utilities.WebUtilities;

namespace Substantive.Blazor.WebShare.Tests;

public class WebShareTests
{
	private readonly RecordingJSRuntime js = new();
	private readonly AsyncServiceScope scope;
	private readonly IWebShare share;

	public WebShareTests()
	{
		var services = new ServiceCollection();
		// The recorder is registered as a singleton instance, so the scoped service talks to the
		// same recorder that the test asserts on.
		services.AddSingleton<IJSRuntime>(this.js);
		services.AddBlazorWebShare();
		this.scope = services.BuildServiceProvider().CreateAsyncScope();
		this.share = this.scope.ServiceProvider.GetRequiredService<IWebShare>();
	}

	[Fact]
	public void RegistersOneWebShareJSPerScope()
	{
		// This is a second scope, and the scoped registration means it yields its own instance.
		var other = this.scope.ServiceProvider.CreateScope();

		Assert.IsType<WebShareJS>(this.share);
		Assert.Same(this.share, this.scope.ServiceProvider.GetRequiredService<IWebShare>());
		Assert.NotSame(this.share, other.ServiceProvider.GetRequiredService<IWebShare>());
		Assert.Throws<ArgumentNullException>(() => ServiceCollectionExtensions.AddBlazorWebShare(null));
	}

	[Fact]
	public async Task SharesOnASocialNetwork()
	{
		await this.share.ShareOnTwitterAsync("Hello & bye", new Uri("https://example.org/?a=1"));
		await this.share.ShareOnRedditAsync("News", null);

		// Spaces become %20 and & becomes %26, and the whole URL is escaped as one value. The null
		// URL drops its pair, leaving only the title.
		Assert.Equal(
			[
				"open(https://twitter.com/intent/tweet?text=Hello%20%26%20bye&url=https%3A%2F%2Fexample.org%2F%3Fa%3D1, _blank)",
				"open(http://www.reddit.com/submit?title=News, _blank)",
			],
			this.js.Calls);
	}

	[Fact]
	public async Task WritesToTheClipboard()
	{
		await this.share.ShareWithClipboardAsync("Hello");

		Assert.Equal(["navigator.clipboard.writeText(Hello)"], this.js.Calls);
	}

	[Fact]
	public async Task OpensMailSmsAndTelephoneLinks()
	{
		await this.share.ShareWithEmailAsync("Hi there", "Body", "Sig");
		await this.share.ShareWithEmailAsync("Hi", "Body", " ");
		await this.share.ShareWithSmsAsync("Call me");
		await this.share.ShareWithSmsAsync("Call me", "+123");
		await this.share.ShareWithTelephoneNumberAsync("+123", default, "1", "22");

		// The signature follows two escaped newlines (%0A%0A), and a whitespace-only signature
		// adds nothing. Without a number, sms: is followed directly by ?body, and each extension
		// follows a comma.
		Assert.Equal(
			[
				"open(mailto:?subject=Hi%20there&body=Body%0A%0ASig, _blank)",
				"open(mailto:?subject=Hi&body=Body, _blank)",
				"open(sms:?body=Call%20me, _blank)",
				"open(sms:+123?body=Call%20me, _blank)",
				"open(tel:+123,1,22, _blank)",
			],
			this.js.Calls);
	}

	[Fact]
	public async Task SharesWithTheWebShareApiThroughOneImportedModule()
	{
		await this.share.ShareWithPlatformApiAsync("Title", "Text", new Uri("https://example.org/"));
		await this.share.ShareWithPlatformApiAsync("Other", "More", null);
		var module = this.js.Module;
		await this.scope.DisposeAsync();

		// Two platform shares make only one import on the runtime, and the share calls go to the
		// module. The null URL arrives as an empty argument.
		Assert.Equal(["import(./_content/Substantive.Blazor.WebShare/js/JSInteropAdapter.min.js)"], this.js.Calls);
		Assert.Equal(["shareWithWebShareApi(Title, Text, https://example.org/)", "shareWithWebShareApi(Other, More, )"], module.Calls);
		Assert.True(module.Disposed);
	}

	[Fact]
	public async Task DisposingWithoutSharingImportsNothing()
	{
		await this.scope.DisposeAsync();

		Assert.Empty(this.js.Calls);
	}

	[Fact]
	public void CreateUriEscapesEachValueAndKeepsOrder()
	{
		// Empty and null properties are dropped, Zeta stays before ShareUrl, and é is escaped as
		// its UTF-8 bytes.
		var uri = UriUtils.CreateUri("https://x.test/s", new { Zeta = "a b&c", Empty = "", Missing = (string)null, ShareUrl = "é/?" });

		Assert.Equal("https://x.test/s?zeta=a%20b%26c&shareUrl=%C3%A9%2F%3F", uri);
	}

	[Fact]
	public void GetLinkedResourceIsNullWithoutTheAttribute()
	{
		Assert.Null(LinkedResourceUtils.GetLinkedResource(WebShareSupportPlatform.Clipboard));
	}
}
