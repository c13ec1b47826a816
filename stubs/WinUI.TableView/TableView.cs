// Stands in for the unserved WinUI.TableView package: TableView, a ListView that shows its items as rows of
// cells under a header row. Members are those the project's code and XAML use.
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

namespace WinUI.TableView;

public partial class TableView : ListView
{
    private const double CornerWidth = 28;

    private static ControlTemplate? s_template;
    private static DataTemplate? s_rowTemplate;

    private readonly StackPanel _headerCells = new() { Orientation = Orientation.Horizontal };
    private readonly Grid _headerRow = new();
    private readonly Grid _corner = new();
    private readonly Button _cornerButton = new() { Padding = new Thickness(0), HorizontalAlignment = HorizontalAlignment.Stretch, VerticalAlignment = VerticalAlignment.Stretch };
    private readonly Dictionary<TableViewColumn, TableViewColumnHeader> _headers = new();
    private readonly List<WeakReference<TableViewRowPresenter>> _rows = new();
    private ScrollViewer? _scrollViewer;
    private INotifyCollectionChanged? _observedSource;
    private bool _layoutQueued;
    private List<TableViewColumn> _visibleColumns = new();

    public TableView()
    {
        Columns = new TableViewColumnsCollection();
        Columns.CollectionChanged += OnColumnsCollectionChanged;

        // The control template is built here from inline XAML and shared by every table, unlike
        // the library's TableView, which takes its template from its default style in the
        // package's theme resources.
        Template = s_template ??= (ControlTemplate)XamlReader.Load(
            """
            <ControlTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
                             xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml" TargetType="ListView">
              <Border Background="{TemplateBinding Background}" BorderBrush="{TemplateBinding BorderBrush}"
                      BorderThickness="{TemplateBinding BorderThickness}" CornerRadius="{TemplateBinding CornerRadius}">
                <Grid>
                  <Grid.RowDefinitions>
                    <RowDefinition Height="Auto" />
                    <RowDefinition Height="*" />
                  </Grid.RowDefinitions>
                  <Border x:Name="HeaderRowHost" />
                  <ScrollViewer x:Name="ScrollViewer" Grid.Row="1"
                                HorizontalScrollMode="Enabled" HorizontalScrollBarVisibility="Auto"
                                VerticalScrollMode="Enabled" VerticalScrollBarVisibility="Auto" ZoomMode="Disabled">
                    <ItemsPresenter Padding="{TemplateBinding Padding}" />
                  </ScrollViewer>
                </Grid>
              </Border>
            </ControlTemplate>
            """);
        ItemTemplate = s_rowTemplate ??= (DataTemplate)XamlReader.Load(
            """
            <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation" xmlns:tv="using:WinUI.TableView">
              <tv:TableViewRowPresenter />
            </DataTemplate>
            """);
        HorizontalContentAlignment = HorizontalAlignment.Left;

        _cornerButton.Click += OnCornerButtonClick;
        _corner.Children.Add(_cornerButton);
        _headerRow.Children.Add(_headerCells);
        _headerCells.Children.Add(_corner);
        SizeChanged += (_, _) => UpdateColumnWidths();
        // Rows show selection by their background; the row container's own check boxes would push the
        // cells out of line with the header.
        IsMultiSelectCheckBoxEnabled = false;
        Loaded += (_, _) => { ApplyCornerButton(); RebuildHeader(); };
    }

    // ---------------------------------------------------------------- columns

    /// <summary>The columns, in display order.</summary>
    public TableViewColumnsCollection Columns { get; }

    internal IReadOnlyList<TableViewColumn> VisibleColumns => _visibleColumns;

    public static readonly DependencyProperty AutoGenerateColumnsProperty = DependencyProperty.Register(
        nameof(AutoGenerateColumns), typeof(bool), typeof(TableView), new PropertyMetadata(true, (d, _) => ((TableView)d).GenerateColumns()));

    /// <summary>Adds a text column for each public property of the items' type when the items are set.</summary>
    public bool AutoGenerateColumns { get => (bool)GetValue(AutoGenerateColumnsProperty); set => SetValue(AutoGenerateColumnsProperty, value); }

    private void OnColumnsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
            foreach (TableViewColumn column in e.OldItems)
                if (!Columns.Contains(column)) { column.TableView = null; _headers.Remove(column); }
        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            foreach (var column in _headers.Keys.Where(c => !Columns.Contains(c)).ToList()) { column.TableView = null; _headers.Remove(column); }
        }
        foreach (var column in Columns) column.TableView = this;
        OnColumnsChanged();
    }

    internal void OnColumnChanged(TableViewColumn column, TableViewColumn.ColumnChange change)
    {
        switch (change)
        {
            case TableViewColumn.ColumnChange.Header:
                if (_headers.TryGetValue(column, out var header)) header.UpdateContent();
                column.AutoWidth = 0;
                QueueLayout();
                break;
            case TableViewColumn.ColumnChange.Layout:
                QueueLayout();
                break;
            case TableViewColumn.ColumnChange.Columns:
                OnColumnsChanged();
                break;
            case TableViewColumn.ColumnChange.Sort:
                ApplyView();
                QueueLayout();
                break;
        }
    }

    private void OnColumnsChanged()
    {
        _visibleColumns = Columns.Where(c => c.Visibility == Visibility.Visible).ToList();
        RebuildHeader();
        foreach (var row in LiveRows()) row.Rebuild();
        ApplyView();
        UpdateColumnWidths();
    }

    private void GenerateColumns()
    {
        foreach (var old in Columns.Where(c => c.IsAutoGenerated).ToList()) Columns.Remove(old);
        if (!AutoGenerateColumns || ItemsSource is not IEnumerable source) return;
        var itemType = source.GetType().GetInterfaces()
            .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0];
        if (itemType is null || itemType == typeof(object))
            itemType = source.Cast<object?>().FirstOrDefault(i => i is not null)?.GetType();
        if (itemType is null) return;
        foreach (var property in itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (!property.CanRead || property.GetIndexParameters().Length > 0) continue;
            // Every generated column here is a text column, whatever the property's type; the
            // library picks the column kind from the property type, such as a check box column for
            // a bool property.
            Columns.Add(new TableViewTextColumn
            {
                Header = property.Name,
                Binding = new Binding { Path = new PropertyPath(property.Name) },
                IsAutoGenerated = true,
            });
        }
    }

    // ---------------------------------------------------------------- items and sorting

    public static new readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
        nameof(ItemsSource), typeof(object), typeof(TableView), new PropertyMetadata(null, (d, _) => ((TableView)d).OnItemsSourceChanged()));

    /// <summary>The rows. The table shows them in this order, or sorted by the column whose SortDirection is set.</summary>
    public new object? ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

    private void OnItemsSourceChanged()
    {
        if (_observedSource is not null) _observedSource.CollectionChanged -= OnSourceCollectionChanged;
        _observedSource = ItemsSource as INotifyCollectionChanged;
        if (_observedSource is not null) _observedSource.CollectionChanged += OnSourceCollectionChanged;
        CurrentCellSlot = null;
        if (AutoGenerateColumns) GenerateColumns();
        ApplyView();
    }

    private void OnSourceCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Unsorted, the source itself is shown and the list follows it; sorted, the sorted copy is made again.
        if (SortColumn is not null) ApplyView();
    }

    private TableViewColumn? SortColumn => Columns.FirstOrDefault(c => c.SortDirection is not null && c.HasSortValue);

    /// <summary>Shows the items, sorted by the sort column when there is one.</summary>
    private void ApplyView()
    {
        object? view = ItemsSource;
        if (SortColumn is { } column && ItemsSource is IEnumerable source)
        {
            var sorted = source.Cast<object>()
                .Select((item, index) => (item, index, key: column.GetSortValue(item)))
                .ToList();
            int sign = column.SortDirection == SortDirection.Descending ? -1 : 1;
            sorted.Sort((a, b) =>
            {
                int c = CompareValues(a.key, b.key) * sign;
                return c != 0 ? c : a.index.CompareTo(b.index);
            });
            view = sorted.Select(s => s.item).ToList();
        }
        if (!ReferenceEquals(base.ItemsSource, view))
        {
            // Row indexes change with the view, so the current cell no longer points at the same row.
            CurrentCellSlot = null;
            base.ItemsSource = view;
        }
    }

    private static int CompareValues(object? a, object? b)
    {
        if (a is null) return b is null ? 0 : -1;
        if (b is null) return 1;
        if (a is string sa && b is string sb) return string.Compare(sa, sb, StringComparison.CurrentCultureIgnoreCase);
        if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
        if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
        return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
    }

    private static bool IsNumber(object value) => value is byte or sbyte or short or ushort or int or uint or long or ulong or float or double or decimal;

    public static readonly DependencyProperty CanSortColumnsProperty = DependencyProperty.Register(
        nameof(CanSortColumns), typeof(bool), typeof(TableView), new PropertyMetadata(true));
    public bool CanSortColumns { get => (bool)GetValue(CanSortColumnsProperty); set => SetValue(CanSortColumnsProperty, value); }

    /// <summary>Raised on a header click of a sortable column, before the table sorts.</summary>
    public event EventHandler<TableViewSortingEventArgs>? Sorting;

    /// <summary>Raised from the corner menu's Clear Sorting, before the table clears its sort.</summary>
    public event EventHandler<TableViewClearSortingEventArgs>? ClearSorting;

    internal void OnHeaderClicked(TableViewColumn column)
    {
        if (!CanSortColumns || !column.CanSort) return;
        var args = new TableViewSortingEventArgs(column);
        Sorting?.Invoke(this, args);
        if (args.Handled || !column.HasSortValue) return;
        var direction = column.SortDirection == SortDirection.Ascending ? SortDirection.Descending : SortDirection.Ascending;
        foreach (var other in Columns.Where(c => c != column && c.SortDirection is not null).ToList())
            other.SortDirection = null;
        column.SortDirection = direction;
    }

    private void ClearSort()
    {
        var args = new TableViewClearSortingEventArgs();
        ClearSorting?.Invoke(this, args);
        if (args.Handled) return;
        foreach (var column in Columns.Where(c => c.SortDirection is not null).ToList())
            column.SortDirection = null;
    }

    // ---------------------------------------------------------------- reordering and resizing

    public static readonly DependencyProperty CanReorderColumnsProperty = DependencyProperty.Register(
        nameof(CanReorderColumns), typeof(bool), typeof(TableView), new PropertyMetadata(true));
    public bool CanReorderColumns { get => (bool)GetValue(CanReorderColumnsProperty); set => SetValue(CanReorderColumnsProperty, value); }

    public static readonly DependencyProperty CanResizeColumnsProperty = DependencyProperty.Register(
        nameof(CanResizeColumns), typeof(bool), typeof(TableView), new PropertyMetadata(true));
    public bool CanResizeColumns { get => (bool)GetValue(CanResizeColumnsProperty); set => SetValue(CanResizeColumnsProperty, value); }

    /// <summary>Raised after a header was dragged and dropped (anywhere); the column has moved to Index.</summary>
    public event EventHandler<TableViewColumnReorderedEventArgs>? ColumnReordered;

    internal void OnHeaderDropped(TableViewColumn column, double x)
    {
        // The drop position in header coordinates: the header row is shifted by the horizontal scroll.
        double position = x + HorizontalOffset - RowGutterWidth;
        int target = 0;
        double edge = 0;
        foreach (var visible in _visibleColumns)
        {
            if (visible != column && position > edge + visible.ActualWidth / 2) target++;
            edge += visible.ActualWidth;
        }
        target = Math.Clamp(target, 0, Math.Max(0, _visibleColumns.Count - 1));
        var others = _visibleColumns.Where(c => c != column).ToList();
        int newIndex = target < others.Count ? Columns.IndexOf(others[target]) : Columns.Count - 1;
        int oldIndex = Columns.IndexOf(column);
        if (newIndex > oldIndex && target < others.Count) newIndex--;
        if (oldIndex >= 0 && newIndex >= 0 && newIndex != oldIndex)
            Columns.Move(oldIndex, newIndex);
        ColumnReordered?.Invoke(this, new TableViewColumnReorderedEventArgs(column, target));
    }

    // ---------------------------------------------------------------- selection and current cell

    public static readonly DependencyProperty SelectionUnitProperty = DependencyProperty.Register(
        nameof(SelectionUnit), typeof(TableViewSelectionUnit), typeof(TableView), new PropertyMetadata(TableViewSelectionUnit.CellOrRow));
    public TableViewSelectionUnit SelectionUnit { get => (TableViewSelectionUnit)GetValue(SelectionUnitProperty); set => SetValue(SelectionUnitProperty, value); }

    public static readonly DependencyProperty CurrentCellSlotProperty = DependencyProperty.Register(
        nameof(CurrentCellSlot), typeof(object), typeof(TableView), new PropertyMetadata(null, OnCurrentCellSlotChanged));

    /// <summary>The cell last clicked, or null. Changing it raises <see cref="CurrentCellChanged"/>.</summary>
    public TableViewCellSlot? CurrentCellSlot { get => (TableViewCellSlot?)GetValue(CurrentCellSlotProperty); set => SetValue(CurrentCellSlotProperty, value); }

    /// <summary>Raised when the current cell changes; NewValue is the new <see cref="TableViewCellSlot"/> or null.</summary>
    public event DependencyPropertyChangedEventHandler? CurrentCellChanged;

    private static void OnCurrentCellSlotChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var table = (TableView)d;
        foreach (var row in table.LiveRows()) row.ApplyLayout();
        table.CurrentCellChanged?.Invoke(table, e);
    }

    /// <summary>A click on a cell: it becomes the current cell. True when the row must not be selected by it.</summary>
    internal bool OnCellPressed(TableViewCell cell)
    {
        if (cell.Row.Container is not { } container) return false;
        int row = IndexFromContainer(container);
        int column = _visibleColumns.IndexOf(cell.Column);
        if (row < 0 || column < 0) return false;
        CurrentCellSlot = new TableViewCellSlot(row, column);
        return SelectionUnit == TableViewSelectionUnit.Cell;
    }

    /// <summary>Clears the selected rows and the current cell.</summary>
    public void DeselectAll()
    {
        if (SelectionMode is ListViewSelectionMode.Multiple or ListViewSelectionMode.Extended)
            SelectedItems.Clear();
        else if (SelectionMode == ListViewSelectionMode.Single)
            SelectedIndex = -1;
        CurrentCellSlot = null;
    }

    /// <summary>Selects every row (in Multiple or Extended selection mode).</summary>
    public new void SelectAll()
    {
        if (SelectionMode is ListViewSelectionMode.Multiple or ListViewSelectionMode.Extended)
            base.SelectAll();
    }

    /// <summary>
    /// The default here is true, unlike the library's TableView, whose cells can be edited unless
    /// IsReadOnly is set.
    /// </summary>
    public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
        nameof(IsReadOnly), typeof(bool), typeof(TableView), new PropertyMetadata(true));

    /// <summary>Cells are never edited in place by this stand-in; kept for callers (all of which set true).</summary>
    public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }

    public static readonly DependencyProperty CanFilterColumnsProperty = DependencyProperty.Register(
        nameof(CanFilterColumns), typeof(bool), typeof(TableView), new PropertyMetadata(true));

    /// <summary>Kept for callers; this stand-in has no built-in filter menu.</summary>
    public bool CanFilterColumns { get => (bool)GetValue(CanFilterColumnsProperty); set => SetValue(CanFilterColumnsProperty, value); }

    /// <summary>Kept for callers; the corner menu of this stand-in has no export entries.</summary>
    public bool ShowExportOptions { get; set; }

    /// <summary>Kept for callers; header content is always shown as given.</summary>
    public bool ColumnHeaderContentAllowed { get; set; } = true;

    // ---------------------------------------------------------------- corner button

    public static readonly DependencyProperty CornerButtonModeProperty = DependencyProperty.Register(
        nameof(CornerButtonMode), typeof(TableViewCornerButtonMode), typeof(TableView),
        new PropertyMetadata(TableViewCornerButtonMode.Options, (d, _) => ((TableView)d).OnCornerButtonModeChanged()));
    public TableViewCornerButtonMode CornerButtonMode { get => (TableViewCornerButtonMode)GetValue(CornerButtonModeProperty); set => SetValue(CornerButtonModeProperty, value); }

    /// <summary>Room left of the first cell in a row, under the corner button.</summary>
    internal double RowGutterWidth => CornerButtonMode == TableViewCornerButtonMode.None ? 0 : CornerWidth;

    private void OnCornerButtonModeChanged()
    {
        ApplyCornerButton();
        QueueLayout();
    }

    private void ApplyCornerButton()
    {
        _cornerButton.Visibility = CornerButtonMode == TableViewCornerButtonMode.None ? Visibility.Collapsed : Visibility.Visible;
        if (CornerButtonMode == TableViewCornerButtonMode.Options)
        {
            if (_cornerButton.Flyout is MenuFlyout) return;
            // The options menu here holds only Select All, Deselect All and Clear Sorting; the
            // library's menu also offers copy and clear-filter entries.
            var menu = new MenuFlyout();
            var selectAll = new MenuFlyoutItem { Text = "Select All" };
            selectAll.Click += (_, _) => SelectAll();
            var deselectAll = new MenuFlyoutItem { Text = "Deselect All" };
            deselectAll.Click += (_, _) => DeselectAll();
            var clearSorting = new MenuFlyoutItem { Text = "Clear Sorting" };
            clearSorting.Click += (_, _) => ClearSort();
            menu.Items.Add(selectAll);
            menu.Items.Add(deselectAll);
            menu.Items.Add(clearSorting);
            _cornerButton.Flyout = menu;
            _cornerButton.Content = new FontIcon { Glyph = "\uE700", FontSize = 12 };
        }
        else
        {
            _cornerButton.Flyout = null;
            _cornerButton.Content = new FontIcon { Glyph = "\uE8B3", FontSize = 12 };
        }
    }

    private void OnCornerButtonClick(object sender, RoutedEventArgs e)
    {
        if (CornerButtonMode != TableViewCornerButtonMode.SelectAll) return;
        if (SelectedItems.Count > 0 && SelectedItems.Count == Items.Count) DeselectAll();
        else SelectAll();
    }

    // ---------------------------------------------------------------- look

    public static readonly DependencyProperty HeaderRowVisibilityProperty = LayoutProperty(nameof(HeaderRowVisibility), typeof(Visibility), Visibility.Visible);
    public Visibility HeaderRowVisibility { get => (Visibility)GetValue(HeaderRowVisibilityProperty); set => SetValue(HeaderRowVisibilityProperty, value); }

    public static readonly DependencyProperty HeaderRowMinHeightProperty = LayoutProperty(nameof(HeaderRowMinHeight), typeof(double), 32d);
    public double HeaderRowMinHeight { get => (double)GetValue(HeaderRowMinHeightProperty); set => SetValue(HeaderRowMinHeightProperty, value); }

    public static readonly DependencyProperty GridLinesVisibilityProperty = LayoutProperty(nameof(GridLinesVisibility), typeof(TableViewGridLinesVisibility), TableViewGridLinesVisibility.Horizontal);
    public TableViewGridLinesVisibility GridLinesVisibility { get => (TableViewGridLinesVisibility)GetValue(GridLinesVisibilityProperty); set => SetValue(GridLinesVisibilityProperty, value); }

    public static readonly DependencyProperty GridLinesBrushProperty = LayoutProperty(nameof(GridLinesBrush), typeof(Brush), null);
    public Brush? GridLinesBrush
    {
        get => (Brush?)GetValue(GridLinesBrushProperty) ?? ThemeBrush("ControlStrokeColorDefaultBrush", Colors.LightGray);
        set => SetValue(GridLinesBrushProperty, value);
    }

    public static readonly DependencyProperty AlternateRowBackgroundProperty = LayoutProperty(nameof(AlternateRowBackground), typeof(Brush), null);
    public Brush? AlternateRowBackground { get => (Brush?)GetValue(AlternateRowBackgroundProperty); set => SetValue(AlternateRowBackgroundProperty, value); }

    public static readonly DependencyProperty ColumnHeaderBackgroundProperty = LayoutProperty(nameof(ColumnHeaderBackground), typeof(Brush), null);
    public Brush? ColumnHeaderBackground { get => (Brush?)GetValue(ColumnHeaderBackgroundProperty); set => SetValue(ColumnHeaderBackgroundProperty, value); }

    public static readonly DependencyProperty ColumnHeaderForegroundProperty = LayoutProperty(nameof(ColumnHeaderForeground), typeof(Brush), null);
    public Brush? ColumnHeaderForeground { get => (Brush?)GetValue(ColumnHeaderForegroundProperty); set => SetValue(ColumnHeaderForegroundProperty, value); }

    public static readonly DependencyProperty ColumnHeaderSortedBackgroundProperty = LayoutProperty(nameof(ColumnHeaderSortedBackground), typeof(Brush), null);
    public Brush? ColumnHeaderSortedBackground { get => (Brush?)GetValue(ColumnHeaderSortedBackgroundProperty); set => SetValue(ColumnHeaderSortedBackgroundProperty, value); }

    public static readonly DependencyProperty CellStyleProperty = LayoutProperty(nameof(CellStyle), typeof(Style), null);

    /// <summary>Style given to every <see cref="TableViewCell"/>.</summary>
    public Style? CellStyle { get => (Style?)GetValue(CellStyleProperty); set => SetValue(CellStyleProperty, value); }

    public static readonly DependencyProperty FrozenColumnCountProperty = LayoutProperty(nameof(FrozenColumnCount), typeof(int), 0);

    /// <summary>How many leading visible columns stay in place when the table scrolls sideways.</summary>
    public int FrozenColumnCount { get => (int)GetValue(FrozenColumnCountProperty); set => SetValue(FrozenColumnCountProperty, value); }

    internal Brush? CurrentCellBrush => ThemeBrush("AccentFillColorDefaultBrush", Colors.DodgerBlue);

    internal Brush? FrozenCellBackground => Background ?? ThemeBrush("SolidBackgroundFillColorBaseBrush", Colors.White);

    internal double HorizontalOffset => _scrollViewer?.HorizontalOffset ?? 0;

    private Brush? ThemeBrush(string key, Windows.UI.Color fallback) =>
        (Resources.TryGetValue(key, out var local) ? local : Application.Current?.Resources.TryGetValue(key, out var app) == true ? app : null) as Brush
        ?? new SolidColorBrush(fallback);

    private static DependencyProperty LayoutProperty(string name, Type type, object? defaultValue) =>
        DependencyProperty.Register(name, type, typeof(TableView), new PropertyMetadata(defaultValue, (d, _) => ((TableView)d).QueueLayout()));

    // ---------------------------------------------------------------- template, header row, layout

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        if (_scrollViewer is not null) _scrollViewer.ViewChanged -= OnScrollViewChanged;
        _scrollViewer = GetTemplateChild("ScrollViewer") as ScrollViewer;
        if (_scrollViewer is not null) _scrollViewer.ViewChanged += OnScrollViewChanged;
        if (GetTemplateChild("HeaderRowHost") is Border host)
        {
            if (_headerRow.Parent is Border old) old.Child = null;
            host.Child = _headerRow;
            host.SizeChanged += (_, e) => _headerRow.Clip = new RectangleGeometry { Rect = new Windows.Foundation.Rect(0, 0, e.NewSize.Width, e.NewSize.Height) };
        }
    }

    private void OnScrollViewChanged(object? sender, ScrollViewerViewChangedEventArgs e) => ApplyHorizontalOffset();

    private void ApplyHorizontalOffset()
    {
        double offset = HorizontalOffset;
        _headerCells.RenderTransform = new TranslateTransform { X = -offset };
        for (int i = 0; i < _visibleColumns.Count; i++)
        {
            if (!_headers.TryGetValue(_visibleColumns[i], out var header)) continue;
            bool frozen = i < FrozenColumnCount;
            header.RenderTransform = frozen ? new TranslateTransform { X = offset } : null;
            Canvas.SetZIndex(header, frozen ? 1 : 0);
        }
        foreach (var row in LiveRows()) row.ApplyFrozen(offset);
    }

    private void RebuildHeader()
    {
        while (_headerCells.Children.Count > 1) _headerCells.Children.RemoveAt(1);
        foreach (var column in _visibleColumns)
        {
            if (!_headers.TryGetValue(column, out var header))
                _headers[column] = header = new TableViewColumnHeader(column);
            header.UpdateContent();
            _headerCells.Children.Add(header);
        }
        ApplyCornerButton();
    }

    /// <summary>A realised cell or header of an Auto column wants this much room.</summary>
    internal void ReportAutoWidth(TableViewColumn column, double width)
    {
        if (width <= column.AutoWidth + 0.5) return;
        column.AutoWidth = width;
        QueueLayout();
    }

    private void QueueLayout()
    {
        if (_layoutQueued) return;
        _layoutQueued = true;
        if (DispatcherQueue is not { } queue || !queue.TryEnqueue(() => { _layoutQueued = false; UpdateColumnWidths(); }))
        {
            _layoutQueued = false;
            UpdateColumnWidths();
        }
    }

    /// <summary>Works out each visible column's width and applies it to the header and the rows.</summary>
    private void UpdateColumnWidths()
    {
        foreach (var header in _headers.Values.Where(h => _visibleColumns.Contains(h.Column)))
        {
            if (!header.Column.Width.IsAuto) continue;
            header.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
            if (header.DesiredSize.Width > header.Column.AutoWidth) header.Column.AutoWidth = header.DesiredSize.Width;
        }

        double available = Math.Max(0, ActualWidth - RowGutterWidth - 2);
        double fixedWidth = 0, stars = 0;
        foreach (var column in _visibleColumns)
        {
            var width = column.Width;
            if (width.IsStar) { stars += width.Value; continue; }
            double value = width.IsAbsolute ? width.Value : Math.Max(column.AutoWidth, 40);
            column.ActualWidth = Math.Clamp(value, column.MinWidth, Math.Max(column.MinWidth, column.MaxWidth));
            fixedWidth += column.ActualWidth;
        }
        double perStar = stars > 0 ? Math.Max(0, available - fixedWidth) / stars : 0;
        foreach (var column in _visibleColumns.Where(c => c.Width.IsStar))
            column.ActualWidth = Math.Clamp(Math.Max(column.Width.Value * perStar, 40), column.MinWidth, Math.Max(column.MinWidth, column.MaxWidth));

        var lines = GridLinesVisibility;
        var thickness = new Thickness(0, 0,
            lines is TableViewGridLinesVisibility.Vertical or TableViewGridLinesVisibility.Both ? 1 : 0, 1);
        _headerRow.Visibility = HeaderRowVisibility;
        _cornerButton.MinHeight = HeaderRowMinHeight;
        _corner.Width = RowGutterWidth;
        foreach (var column in _visibleColumns)
            if (_headers.TryGetValue(column, out var header)) header.ApplyLayout(this, thickness);
        foreach (var row in LiveRows()) row.ApplyLayout();
        ApplyAlternateBackgrounds();
        ApplyHorizontalOffset();
    }

    internal void RegisterRow(TableViewRowPresenter row) => _rows.Add(new WeakReference<TableViewRowPresenter>(row));

    private IEnumerable<TableViewRowPresenter> LiveRows()
    {
        _rows.RemoveAll(r => !r.TryGetTarget(out _));
        foreach (var reference in _rows.ToList())
            if (reference.TryGetTarget(out var row) && row.Owner == this)
                yield return row;
    }

    protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
    {
        base.PrepareContainerForItemOverride(element, item);
        if (element is ListViewItem container)
        {
            container.HorizontalContentAlignment = HorizontalAlignment.Left;
            container.Padding = new Thickness(0);
            container.MinHeight = 0;
            ApplyAlternateBackground(container);
            if (container.ContentTemplateRoot is TableViewRowPresenter row) row.ApplyLayout();
        }
    }

    private void ApplyAlternateBackgrounds()
    {
        if (ItemsPanelRoot is not { } panel) return;
        foreach (var child in panel.Children)
            if (child is ListViewItem container) ApplyAlternateBackground(container);
    }

    private void ApplyAlternateBackground(ListViewItem container)
    {
        if (AlternateRowBackground is not { } brush) return;
        int index = IndexFromContainer(container);
        if (index % 2 == 1) container.Background = brush;
        else container.ClearValue(BackgroundProperty);
    }
}
