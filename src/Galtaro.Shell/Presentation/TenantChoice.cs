using System.ComponentModel;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Services.Tenancy;

namespace Galtaro.Shell.Presentation;

/// <summary>
/// One picker card.
/// </summary>
public sealed class TenantChoice : INotifyPropertyChanged
{
    private ImageSource? _avatar;

    /// <summary>
    /// Required and init-only, so each card stays tied to the one tenant it was built with.
    /// </summary>
    public required LinkedTenant Tenant { get; init; }

    public required string DisplayName { get; init; }

    /// <summary>The breadcrumb the badge landed on, or <c>""</c> for never-visited or a route the shell can't name.</summary>
    public required string LastEntityLabel { get; init; }

    /// <summary>
    /// Shown on InitialsBrush in place of a logo.
    /// </summary>
    public required string Initials { get; init; }

    /// <summary>Neutral backdrop for the initials when there's no logo to show.</summary>
    public required Brush InitialsBrush { get; init; }

    public event PropertyChangedEventHandler? PropertyChanged;
}
