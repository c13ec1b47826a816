using Microsoft.Extensions.DependencyInjection;
using QuickBooksOnline.Extensions;

namespace QuickBooksOnline;

/// <summary>
/// Feature-level registration for the QuickBooksOnline domain.
/// </summary>
public static class QuickBooksOnlineFeature
{
    /// <summary>
    /// The registry key for the QuickBooksOnline domain.
    /// </summary>
    public const string FeatureKey = "QuickBooksOnline";

    /// <summary>
    /// Registers QuickBooksOnline ViewModels and their dependencies.
    /// </summary>
    public static IServiceCollection AddQuickBooksOnline(this IServiceCollection services)
    {
        // Delegates to the view model registration extension, so what this feature adds to the
        // container is decided there.
        return services.AddGaltaroQuickBooksOnlineViewModels();
    }

    /// <summary>
    /// Registers QuickBooksOnline layout controls with the control registry.
    /// </summary>
    public static IControlRegistry RegisterQuickBooksOnlineControls(this IControlRegistry registry)
    {
        // Returns the same registry it was given, so callers can chain further registrations.
        return registry.AddQuickBooksOnlineControls();
    }
}
