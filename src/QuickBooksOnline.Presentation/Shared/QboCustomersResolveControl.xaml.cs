/*
 * Shows customer rows in a list and raises ResolveRequested when the resolve button is clicked.
 * Rows arrive through the ItemsSource property or ReloadItems, and both copy QboCustomerRow items
 * into a private observable collection bound to CustomersList.
 */
using System.Collections;
using System.Collections.ObjectModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace QuickBooksOnline.Presentation.Shared;

public sealed partial class QboCustomersResolveControl : UserControl
{
    /// <summary>
    /// Owned copy shown by CustomersList; later changes to the caller's collection appear only
    /// after ReloadItems or a new ItemsSource.
    /// </summary>
    private readonly ObservableCollection<QboCustomerRow> _rows = new();

    public QboCustomersResolveControl()
    {
        InitializeComponent();
        // Set after InitializeComponent so CustomersList exists; the binding target never changes
        // afterwards.
        CustomersList.ItemsSource = _rows;
    }

    public event EventHandler? ResolveRequested;

    public static readonly DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register(
            nameof(ItemsSource),
            typeof(object),
            typeof(QboCustomersResolveControl),
            new PropertyMetadata(null, OnItemsSourceChanged));

    public object? ItemsSource
    {
        get => GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((QboCustomersResolveControl)d).SnapshotRows(e.NewValue as IEnumerable);
    }

    /// <summary>
    /// Refreshes the rows after the caller has changed the same collection; assigning that instance
    /// to ItemsSource again raises no change callback.
    /// </summary>
    public void ReloadItems(IEnumerable? items)
    {
        SnapshotRows(items);
    }

    private void SnapshotRows(IEnumerable? items)
    {
        _rows.Clear();
        if (items is null)
        {
            return;
        }

        // Other item types and nulls are skipped, so three QboCustomerRow items plus one string
        // give three rows.
        foreach (var row in items.OfType<QboCustomerRow>())
        {
            _rows.Add(row);
        }
    }

    public static readonly DependencyProperty CustomerCountProperty =
        DependencyProperty.Register(
            nameof(CustomerCount),
            typeof(object),
            typeof(QboCustomersResolveControl),
            new PropertyMetadata(null));

    public object? CustomerCount
    {
        get => GetValue(CustomerCountProperty);
        set => SetValue(CustomerCountProperty, value);
    }

    public static readonly DependencyProperty IsResolvingProperty =
        DependencyProperty.Register(
            nameof(IsResolving),
            typeof(bool),
            typeof(QboCustomersResolveControl),
            new PropertyMetadata(false));

    public bool IsResolving
    {
        get => (bool)GetValue(IsResolvingProperty);
        set => SetValue(IsResolvingProperty, value);
    }

    private void ResolveCustomers_Click(object sender, RoutedEventArgs e)
    {
        // Raises the event only; the handler does the resolving.
        ResolveRequested?.Invoke(this, EventArgs.Empty);
    }
}
