/*
 * Hosts the example app: registers Razor components with interactive server rendering plus the
 * web-share services, then serves static assets and App.
 */
using Substantive.Blazor.WebShare;
using WebShareExample;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddBlazorWebShare();

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
