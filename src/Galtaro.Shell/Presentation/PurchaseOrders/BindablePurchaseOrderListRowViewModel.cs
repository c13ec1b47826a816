/*
 * Exposes a PurchaseOrderListRow record to data binding, with one child Bindable per row property,
 * each reading from the current record through a null-tolerant getter. Dto is the only writable
 * field. Setting it replaces the record with a copy made by `with`, starting from CreateDefault()
 * when there is no record. All other properties are read-only, and their write lambdas return the
 * record unchanged, so they follow whichever record is current. While the record is null, numeric
 * properties read 0 and text properties read null.
 */
#nullable enable

using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// Bound to PurchaseOrderListRow through BindableAttribute, so Value is the row record and the
/// properties below are views over it.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenerator_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(PurchaseOrderListRow))]
public sealed class BindablePurchaseOrderListRowViewModel : global::Uno.Extensions.Reactive.Bindings.Bindable<PurchaseOrderListRow>
{
    public BindablePurchaseOrderListRowViewModel(global::Uno.Extensions.Reactive.Bindings.BindablePropertyInfo<PurchaseOrderListRow> property) : base(property, true)
    {
        // A write to Dto on a null record starts from CreateDefault(), whose only argument is
        // null!, and then sets Dto. The result is a new row record holding the written Dto.
        _dto =  new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>(this. Property<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>("Dto", purchaseOrderListRow => (purchaseOrderListRow?.Dto ?? null), (purchaseOrderListRow, dto) => (purchaseOrderListRow ?? CreateDefault()) with{Dto = dto}));
        // Id and every child after it ignore writes, because the write lambda returns the same
        // record. Their values change only when Value or Dto brings in a new record, and Id reads
        // 0 when there is no record.
        _id =  new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this. Property<int>("Id", purchaseOrderListRow => (purchaseOrderListRow?.Id ?? 0), (purchaseOrderListRow, id) => purchaseOrderListRow));
        _display =  new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this. Property<string>("Display", purchaseOrderListRow => (purchaseOrderListRow?.Display ?? null), (purchaseOrderListRow, display) => purchaseOrderListRow));
        _statusId =  new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this. Property<int>("StatusId", purchaseOrderListRow => (purchaseOrderListRow?.StatusId ?? 0), (purchaseOrderListRow, statusId) => purchaseOrderListRow));
        _statusLabel =  new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this. Property<string>("StatusLabel", purchaseOrderListRow => (purchaseOrderListRow?.StatusLabel ?? null), (purchaseOrderListRow, statusLabel) => purchaseOrderListRow));
        _typeName =  new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this. Property<string>("TypeName", purchaseOrderListRow => (purchaseOrderListRow?.TypeName ?? null), (purchaseOrderListRow, typeName) => purchaseOrderListRow));
        _itemCount =  new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this. Property<int>("ItemCount", purchaseOrderListRow => (purchaseOrderListRow?.ItemCount ?? 0), (purchaseOrderListRow, itemCount) => purchaseOrderListRow));
        _packingSlipCount =  new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this. Property<int>("PackingSlipCount", purchaseOrderListRow => (purchaseOrderListRow?.PackingSlipCount ?? 0), (purchaseOrderListRow, packingSlipCount) => purchaseOrderListRow));
        // Total falls back to 0m rather than null because decimal is a value type, whereas the
        // string TotalDisplay beside it falls back to null.
        _total =  new global::Uno.Extensions.Reactive.Bindings.Bindable<decimal>(this. Property<decimal>("Total", purchaseOrderListRow => (purchaseOrderListRow?.Total ?? 0m), (purchaseOrderListRow, total) => purchaseOrderListRow));
        _totalDisplay =  new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this. Property<string>("TotalDisplay", purchaseOrderListRow => (purchaseOrderListRow?.TotalDisplay ?? null), (purchaseOrderListRow, totalDisplay) => purchaseOrderListRow));
        _dateDisplay =  new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this. Property<string>("DateDisplay", purchaseOrderListRow => (purchaseOrderListRow?.DateDisplay ?? null), (purchaseOrderListRow, dateDisplay) => purchaseOrderListRow));
    }

    /// <summary>
    /// null! suppresses the nullable warning. This row serves only as the starting point for the
    /// Dto write lambda, which at once replaces it with a copy holding the written Dto.
    /// </summary>
    private static PurchaseOrderListRow CreateDefault() => new(null!);
    /// <summary>
    /// Reads and replaces the whole row; every property below reads from this value, and Dto also
    /// writes into it.
    /// </summary>
    public PurchaseOrderListRow Value
    {
        get =>  base.GetValue();
        set => base.SetValue(value);
    }

    /// <summary>
    /// The only settable per-field property. Its setter goes through the Dto child and ends in a
    /// new record for Value.
    /// </summary>
    public PurchaseOrderListItemDto Dto
    {
        get => _dto.GetValue();
        set => _dto.SetValue(value);
    }

    /// <summary>
    /// Getter only, like every property after Dto in this class.
    /// </summary>
    public int Id
    {
        get =>  _id.GetValue();
    }

    public string Display
    {
        get =>  _display.GetValue();
    }

    public int StatusId
    {
        get =>  _statusId.GetValue();
    }

    public string StatusLabel
    {
        get =>  _statusLabel.GetValue();
    }

    public string TypeName
    {
        get =>  _typeName.GetValue();
    }

    public int ItemCount
    {
        get =>  _itemCount.GetValue();
    }

    public int PackingSlipCount
    {
        get =>  _packingSlipCount.GetValue();
    }

    public decimal Total
    {
        get =>  _total.GetValue();
    }

    public string TotalDisplay
    {
        get =>  _totalDisplay.GetValue();
    }

    public string DateDisplay
    {
        get =>  _dateDisplay.GetValue();
    }


    /// <summary>
    /// Children created once in the constructor, so they stay wired to this instance's record.
    /// </summary>
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto> _dto;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<int> _id;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _display;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<int> _statusId;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _statusLabel;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _typeName;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<int> _itemCount;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<int> _packingSlipCount;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<decimal> _total;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _totalDisplay;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _dateDisplay;

}
