/*
 * Wraps one cross-tenant search result with the title, caption, initials and brush used to display
 * it, all required and fixed once the row is created.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Services.Tenancy;

namespace Galtaro.Shell.Presentation;

public sealed class SearchResultRow : INotifyPropertyChanged
{
    public required CrossTenantSearchResult Result { get; init; }
    public required string Title { get; init; }
    public required string Caption { get; init; }
    public required string Initials { get; init; }
    public required Brush InitialsBrush { get; init; }

    private ImageSource? _avatar;

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Converting the row to text yields its title rather than the type name.
    /// </summary>
    public override string ToString() => Title;
}
