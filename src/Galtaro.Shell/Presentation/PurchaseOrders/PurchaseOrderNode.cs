using System.ComponentModel;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// The TreeView's PO level — wraps one parent row plus its packing
/// slip children. Implements <see cref="INotifyPropertyChanged"/>
/// so the row can repaint when its slip count or expansion state
/// changes.
/// </summary>
public sealed class PurchaseOrderNode : PurchaseOrderTreeNode, INotifyPropertyChanged
{
    public PurchaseOrderNode(PurchaseOrderListRow row)
    {
        Row = row;
        // The count starts from the header's slip count, not Children.Count. CountsDisplay never
        // reads Children.
        _slipCount = row.PackingSlipCount;
    }

    /// <summary>
    /// The hydrated PO row — every display string the cell
    /// templates bind to lives here.
    /// </summary>
    public PurchaseOrderListRow Row { get; }

    /// <summary>
    /// The packing slip nodes under this PO.
    /// </summary>
    public List<PackingSlipNode> Children { get; } = new();

    public int Id => Row.Id;

    public string Display => Row.Display;

    public string StatusLabel => Row.StatusLabel;

    public string TypeName => Row.TypeName;

    public string TotalDisplay => Row.TotalDisplay;

    public string DateDisplay => Row.DateDisplay;

    /// <summary>
    /// "X items · Y slips" subtitle row. Item count comes from
    /// the PO header; slip count changes through <see cref="AddSlip"/>.
    /// </summary>
    public string CountsDisplay
    {
        get
        {
            // Only exactly 1 is singular, so 0 reads "0 items". For example, 3 items and 1 slip
            // gives "3 items · 1 slip".
            var items = Row.ItemCount == 1 ? "1 item" : $"{Row.ItemCount} items";
            var slips = _slipCount == 1 ? "1 slip" : $"{_slipCount} slips";
            return $"{items} · {slips}";
        }
    }

    /// <summary>
    /// Bumps the slip counter and repaints the counts subtitle.
    /// </summary>
    public void AddSlip()
    {
        _slipCount++;
        // CountsDisplay is computed, so its own name must be raised for bindings to refresh.
        OnPropertyChanged(nameof(CountsDisplay));
    }

    /// <summary>
    /// Uses the same status id 4 that the filter labels "Closed".
    /// </summary>
    public bool IsClosed => Row.StatusId == 4;

    /// <summary>
    /// Whether the slips for this PO have been loaded.
    /// </summary>
    public bool ChildrenLoaded { get; set; }

    private int _slipCount;

    private bool _isExpanded;

    public bool IsExpanded
    {
        get => _isExpanded;
        set
        {
            // An unchanged value raises no PropertyChanged.
            if (_isExpanded == value) return;
            _isExpanded = value;
            OnPropertyChanged(nameof(IsExpanded));
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    private void OnPropertyChanged(string name) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}
