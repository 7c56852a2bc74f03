/*
 * Stands in for the JS runtime in tests, so share calls can be checked as text without a browser.
 * The same type doubles as the imported module, which gives module calls their own log and a
 * Disposed flag.
 */
using Microsoft.JSInterop;

namespace Substantive.Blazor.WebShare.Tests;

/// <summary>
/// Records each call as "identifier(arg, ...)"; "import" hands back a recording module.
/// </summary>
public sealed class RecordingJSRuntime : IJSRuntime, IJSObjectReference
{
	public List<string> Calls { get; } = [];
	public RecordingJSRuntime Module { get; private set; }
	public bool Disposed { get; private set; }

	public ValueTask<TValue> InvokeAsync<TValue>(string identifier, object[] args) => this.InvokeAsync<TValue>(identifier, default, args);

	public ValueTask<TValue> InvokeAsync<TValue>(string identifier, CancellationToken cancellationToken, object[] args)
	{
		this.Calls.Add(identifier + "(" + string.Join(", ", args) + ")");
		if (identifier == "import")
		{
			// A new recorder is made on each import, so a second import would replace Module.
			this.Module = new();
			return ValueTask.FromResult((TValue)(object)this.Module);
		}
		return ValueTask.FromResult<TValue>(default);
	}

	public ValueTask DisposeAsync()
	{
		this.Disposed = true;
		return ValueTask.CompletedTask;
	}
}
