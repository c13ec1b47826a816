/*
 * Turns one import preview line into display-ready text, visibilities and a message brush, all
 * computed once in the constructor from the line's status, match kind, SKUs, quantity and message.
 * Include is the only value that changes afterwards. Setting it raises PropertyChanged and then
 * calls the callback given at construction, so the owner can react. Brushes come from
 * Application.Current's resources.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Orders.Actions;

namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// Presentation row over a preview line: formats the quantity for display and derives the
/// include checkbox, the source-sku hint and the match message from the line's status.
/// </summary>
public sealed class OrderItemImportRow : INotifyPropertyChanged
{
    private readonly Action _changed;
    private bool _include;

    public OrderItemImportRow(OrderItemImportLineDto line, Action changed)
    {
        _changed = changed;
        RowNumber = line.RowNumber;
        // Only Matched lines can be included, and they start out included.
        CanInclude = line.Status == OrderItemImportLineStatus.Matched;
        _include = CanInclude;
        RowText = line.RowNumber.ToString();
        // The resolved SKU is shown first, then the file SKU, then an empty string.
        SkuText = line.Sku ?? line.SourceSku ?? "";
        SourceSkuText = $"file: {line.SourceSku}";
        // The file hint appears only when a file SKU exists and differs from the resolved SKU.
        SourceSkuVisibility = !string.IsNullOrEmpty(line.SourceSku) && line.SourceSku != line.Sku
            ? Visibility.Visible : Visibility.Collapsed;
        ProductText = line.ProductId is null ? "—" : $"{line.ProductName} ({line.ProductSku})";
        // For example, 2.50 shows as "2.5" and 3 shows as "3". Zero or negative quantities show
        // blank.
        QtyText = line.Quantity > 0 ? line.Quantity.ToString("0.##") : "";
        MessageText = line.Message ?? "";
        MessageVisibility = string.IsNullOrEmpty(line.Message) ? Visibility.Collapsed : Visibility.Visible;
        var ambiguous = CanInclude
            && line.MatchKind is OrderItemImportMatchKind.Ambiguous or OrderItemImportMatchKind.RoundedQty;
        // Unmatched lines get the critical brush. Matched lines that are ambiguous or have a
        // rounded quantity get the caution brush. All others get the secondary text brush.
        MessageBrush = ThemeBrush(!CanInclude ? "SystemFillColorCriticalBrush"
            : ambiguous ? "SystemFillColorCautionBrush" : "TextFillColorSecondaryBrush");
    }

    private static Brush? ThemeBrush(string key)
        => Application.Current.Resources.TryGetValue(key, out var value) ? value as Brush : null;

    public int RowNumber { get; }
    public bool CanInclude { get; }

    public bool Include
    {
        get => _include;
        set
        {
            if (_include == value) return;
            // Asking to include a row that cannot be included stores false.
            _include = value && CanInclude;
            OnPropertyChanged();
            // The owner's callback runs after the binding notification.
            _changed();
        }
    }

    public string RowText { get; }
    public string SkuText { get; }
    public string SourceSkuText { get; }
    public Visibility SourceSkuVisibility { get; }
    public string ProductText { get; }
    public string QtyText { get; }
    public string MessageText { get; }
    public Visibility MessageVisibility { get; }
    public Brush? MessageBrush { get; }

    public event PropertyChangedEventHandler? PropertyChanged;

    private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? name = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}
