using System.Collections.ObjectModel;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Enums;

namespace Galtaro.Shell.Presentation.InventoryPhysical;

// The row types InventoryPhysicalControl.xaml.cs lists: ScanRowVm, BucketVm and DiscrepancyRowVm. A
// discrepancy row holds what the code reads (Bucket, ProductId, SerialNumber, IsSelected) and what the
// bucket row template binds (Primary, Detail, UnpostedNote, UnpostedVisibility).

/// <summary>View-model for one scan row in the Scan step list.</summary>
public sealed class ScanRowVm
{
    public ScanRowVm(InventoryPhysicalScanDto dto)
    {
        Id = dto.Id;
        ProductId = dto.ProductId;
        Sku = dto.ProductSku;
        Name = dto.ProductName;
        SerialNumber = dto.SerialNumber;
        Quantity = dto.Quantity;
    }

    public int Id { get; }
    public int ProductId { get; }
    public string Sku { get; }
    public string Name { get; }
    public string? SerialNumber { get; }
    public decimal Quantity { get; }

    /// <summary>Serialized rows show the serial number in place of the quantity.</summary>
    public string Display => string.IsNullOrEmpty(SerialNumber)
        ? $"{Sku}  {Name}  ×{Quantity:0.##}"
        : $"{Sku}  {Name}  S/N {SerialNumber}";
}

/// <summary>View-model for one discrepancy bucket in the Compare step.</summary>
public sealed class BucketVm
{
    public BucketVm(InventoryDiscrepancyBucketDto dto)
    {
        Bucket = dto.Bucket;
        DisplayName = dto.DisplayName;
        Rows = new ObservableCollection<DiscrepancyRowVm>(dto.Rows.Select(r => new DiscrepancyRowVm(r)));
        var warning = dto.UnpostedOrderCount > 0 ? $" · {dto.UnpostedOrderCount} on unposted orders" : string.Empty;
        // The net quantity always carries a sign unless it is zero, for example +3, -1.5 or 0.
        Summary = $"{dto.Count} item(s) · net {dto.NetQuantity:+0.##;-0.##;0}{warning}";
    }

    public InventoryDiscrepancyBucketEnum Bucket { get; }
    public string DisplayName { get; }
    public string Summary { get; }
    public ObservableCollection<DiscrepancyRowVm> Rows { get; }
}

/// <summary>One discrepancy in a bucket; ticked rows are sent to resolve.</summary>
public sealed class DiscrepancyRowVm
{
    public DiscrepancyRowVm(InventoryDiscrepancyDto dto)
    {
        Bucket = dto.Bucket;
        ProductId = dto.ProductId;
        SerialNumber = dto.SerialNumber;
        Primary = string.IsNullOrEmpty(dto.SerialNumber)
            ? $"{dto.ProductSku}  {dto.ProductName}"
            : $"{dto.ProductSku}  {dto.ProductName}  S/N {dto.SerialNumber}";
        var location = string.IsNullOrEmpty(dto.SystemInventoryLocationName) ? string.Empty : $" · on book at {dto.SystemInventoryLocationName}";
        Detail = $"Counted {dto.ScannedQuantity:0.##} · expected {dto.ExpectedQuantity:0.##} · difference {dto.QuantityDelta:+0.##;-0.##;0}{location}";
        UnpostedNote = dto.UnpostedOrderInfo ?? string.Empty;
        UnpostedVisibility = dto.OnUnpostedOrder ? Visibility.Visible : Visibility.Collapsed;
    }

    public InventoryDiscrepancyBucketEnum Bucket { get; }
    public int ProductId { get; }
    public string? SerialNumber { get; }
    public string Primary { get; }
    public string Detail { get; }
    public string UnpostedNote { get; }
    public Visibility UnpostedVisibility { get; }

    /// <summary>Bound two-way to the row's check box.</summary>
    public bool IsSelected { get; set; }
}
