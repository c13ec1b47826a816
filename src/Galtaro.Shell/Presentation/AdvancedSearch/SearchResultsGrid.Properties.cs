using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Search;
using WinUI.TableView;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

// The dependency properties behind ServerSort, IsBusy, PersistenceKey and FrozenColumnCount, the
// export-field and built-column records, closing the header filter flyouts, and which filter
// operators carry a list of values.
public sealed partial class SearchResultsGrid
{
    public static readonly DependencyProperty ServerSortProperty = DependencyProperty.Register(
        nameof(ServerSort), typeof(bool), typeof(SearchResultsGrid), new PropertyMetadata(false));

    public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
        nameof(IsBusy), typeof(bool), typeof(SearchResultsGrid), new PropertyMetadata(false, OnIsBusyChanged));

    public static readonly DependencyProperty PersistenceKeyProperty = DependencyProperty.Register(
        nameof(PersistenceKey), typeof(string), typeof(SearchResultsGrid), new PropertyMetadata(null));

    public static readonly DependencyProperty FrozenColumnCountProperty = DependencyProperty.Register(
        nameof(FrozenColumnCount), typeof(int), typeof(SearchResultsGrid), new PropertyMetadata(1, OnFrozenColumnCountChanged));

    /// <summary>One exported column: its header and how to read its text from a row.</summary>
    private sealed record ExportField(string Header, Func<object, string> Read);

    /// <summary>A column together with its descriptor and its header controls.</summary>
    private sealed record BuiltColumn(TableViewColumn Column, SearchColumn Descriptor, Button SortButton, Button FilterButton, Microsoft.UI.Xaml.Shapes.Path SortGlyph);

    /// <summary>Closes the flyouts open over <paramref name="anchor"/>'s window (the header filter flyouts).</summary>
    private static void HideFlyouts(FrameworkElement anchor)
    {
        if (anchor.XamlRoot is null) return;
        foreach (var popup in VisualTreeHelper.GetOpenPopupsForXamlRoot(anchor.XamlRoot))
        {
            popup.IsOpen = false;
        }
    }
}

internal static class SearchFilterOperatorExtensions
{
    /// <summary>True for the operators whose filter carries a list of values (Values) instead of one Value.</summary>
    public static bool IsMultiValued(this SearchFilterOperator op) => op is SearchFilterOperator.InList or SearchFilterOperator.DatePeriod;
}
