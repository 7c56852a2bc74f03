/*
 * Registers WebShareJS as the scoped IWebShare implementation and throws on a null service
 * collection.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Substantive.Blazor.WebShare;

public static class ServiceCollectionExtensions
{
	public static void AddBlazorWebShare(this IServiceCollection services)
	{
		ArgumentNullException.ThrowIfNull(services);
		services.AddScoped<IWebShare, WebShareJS>();
	}
}
