/*
 * Builder records for web authentication settings, with a generic variant that adapts to the
 * non-generic settings interface.
 */
using Uno.Extensions.Hosting;

namespace Uno.Extensions.Authentication.Web;

internal record WebAuthenticationBuilder : BaseBuilder<WebAuthenticationSettings>, IWebAuthenticationBuilder
{
}

internal record WebAuthenticationBuilder<TService> : BaseBuilder<WebAuthenticationSettings<TService>>, IBuilder<WebAuthenticationSettings>, IWebAuthenticationBuilder<TService>
{
	/// <summary>
	/// A value that is not the typed settings, null included, keeps the current settings.
	/// </summary>
	WebAuthenticationSettings IBuilder<WebAuthenticationSettings>.Settings { get => Settings; set => Settings = value as WebAuthenticationSettings<TService> ?? Settings; }
}
