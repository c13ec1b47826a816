using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace QuickBooksOnline.Presentation.Shared;

/// <summary>
/// The tools above a send list: free-text search, the ready / needs-attention quick filter, how many
/// rows a load takes, and turning the send flag on or off for every shown row. The control keeps no
/// rows itself; the page reads <see cref="SearchText"/>, <see cref="RowFilter"/> and
/// <see cref="LoadTake"/> when the matching event fires.
/// </summary>
public sealed partial class QboSendListToolsControl : UserControl
{
    private const int DefaultLoadTake = 200;

    public QboSendListToolsControl()
    {
        InitializeComponent();
        LoadSizeBox.SelectedIndex = 1; // 200, the models' default load size
        UpdateCountText();
    }

    /// <summary>Raised when the search text or the quick filter changes.</summary>
    public event EventHandler? FilterChanged;

    /// <summary>Raised when the user picks another load size.</summary>
    public event EventHandler? LoadSizeChanged;

    public event EventHandler? SendOffAllShownRequested;

    public event EventHandler? SendOnAllShownRequested;

    public string SearchText => SearchBox.Text?.Trim() ?? string.Empty;

    public QboSendRowFilter RowFilter => FilterBox.SelectedIndex switch
    {
        1 => QboSendRowFilter.ReadyToSend,
        2 => QboSendRowFilter.NeedsAttention,
        _ => QboSendRowFilter.All,
    };

    public int LoadTake => LoadSizeBox.SelectedItem is ComboBoxItem { Tag: string tag } && int.TryParse(tag, out var take)
        ? take
        : DefaultLoadTake;

    public static readonly DependencyProperty SearchPlaceholderProperty =
        DependencyProperty.Register(nameof(SearchPlaceholder), typeof(string), typeof(QboSendListToolsControl),
            new PropertyMetadata("Search..."));

    public string SearchPlaceholder
    {
        get => (string)GetValue(SearchPlaceholderProperty);
        set => SetValue(SearchPlaceholderProperty, value);
    }

    public static readonly DependencyProperty VisibleCountProperty =
        DependencyProperty.Register(nameof(VisibleCount), typeof(object), typeof(QboSendListToolsControl),
            new PropertyMetadata(null, OnCountChanged));

    /// <summary>Rows the filter shows (int or uint, as the model reports it).</summary>
    public object? VisibleCount
    {
        get => GetValue(VisibleCountProperty);
        set => SetValue(VisibleCountProperty, value);
    }

    public static readonly DependencyProperty TotalCountProperty =
        DependencyProperty.Register(nameof(TotalCount), typeof(object), typeof(QboSendListToolsControl),
            new PropertyMetadata(null, OnCountChanged));

    /// <summary>Rows loaded.</summary>
    public object? TotalCount
    {
        get => GetValue(TotalCountProperty);
        set => SetValue(TotalCountProperty, value);
    }

    private static void OnCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((QboSendListToolsControl)d).UpdateCountText();

    private void UpdateCountText()
    {
        if (CountText is null)
        {
            return;
        }

        var total = Convert.ToInt64(TotalCount ?? 0);
        var visible = Convert.ToInt64(VisibleCount ?? 0);
        CountText.Text = total == 0
            ? string.Empty
            : visible == total ? $"Showing all {total}" : $"Showing {visible} of {total}";
    }

    private void SearchBox_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        if (args.Reason == AutoSuggestionBoxTextChangeReason.UserInput)
        {
            FilterChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private void FilterBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The initial selection is set by the markup while the control is built; only later picks count.
        if (IsLoaded)
        {
            FilterChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private void LoadSizeBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (IsLoaded)
        {
            LoadSizeChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private void SendOnAllShown_Click(object sender, RoutedEventArgs e)
        => SendOnAllShownRequested?.Invoke(this, EventArgs.Empty);

    private void SendOffAllShown_Click(object sender, RoutedEventArgs e)
        => SendOffAllShownRequested?.Invoke(this, EventArgs.Empty);
}
