/*
 * Exposes a PurchaseOrderListFilter record to data binding as separate properties, each backed by
 * its own child Bindable that reads from and writes back into the parent record. Reads go through
 * a getter lambda that tolerates a null record. Writes to the five editable fields build a new
 * record with `with`, so the parent value is replaced rather than mutated. The three chip-text
 * properties are read-only, and their write lambdas hand back the record unchanged.
 */
#nullable enable

using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// Bound to PurchaseOrderListFilter through BindableAttribute; the class holds no filter data
/// itself, only the child bindables declared at the end.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenerator_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(PurchaseOrderListFilter))]
public sealed class BindablePurchaseOrderListFilterViewModel : global::Uno.Extensions.Reactive.Bindings.Bindable<PurchaseOrderListFilter>
{
    /// <summary>
    /// Each child is created with this.Property, so it stays tied to this instance's record, and
    /// each name string passed to Property is the same as the public property that wraps that
    /// child.
    /// </summary>
    public BindablePurchaseOrderListFilterViewModel(global::Uno.Extensions.Reactive.Bindings.BindablePropertyInfo<PurchaseOrderListFilter> property) : base(property, true)
    {
        // Reading From on a null record yields null, and writing onto a null record starts from
        // CreateDefault(). Example: with no record, setting From to a date gives the
        // CreateDefault() record with only From changed and IncludeClosed still false.
        _from =  new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::System.DateOnly>>(this. Property<global::System.Nullable<global::System.DateOnly>>("From", purchaseOrderListFilter => (purchaseOrderListFilter?.From ?? null), (purchaseOrderListFilter, from) => (purchaseOrderListFilter ?? CreateDefault()) with{From = from}));
        _to =  new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::System.DateOnly>>(this. Property<global::System.Nullable<global::System.DateOnly>>("To", purchaseOrderListFilter => (purchaseOrderListFilter?.To ?? null), (purchaseOrderListFilter, to) => (purchaseOrderListFilter ?? CreateDefault()) with{To = to}));
        _typeId =  new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<int>>(this. Property<global::System.Nullable<int>>("TypeId", purchaseOrderListFilter => (purchaseOrderListFilter?.TypeId ?? null), (purchaseOrderListFilter, typeId) => (purchaseOrderListFilter ?? CreateDefault()) with{TypeId = typeId}));
        _statusId =  new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<int>>(this. Property<global::System.Nullable<int>>("StatusId", purchaseOrderListFilter => (purchaseOrderListFilter?.StatusId ?? null), (purchaseOrderListFilter, statusId) => (purchaseOrderListFilter ?? CreateDefault()) with{StatusId = statusId}));
        // IncludeClosed reads as false when the record is null, the same false that
        // CreateDefault() supplies, so a missing record and a fresh default look alike to the
        // view.
        _includeClosed =  new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this. Property<bool>("IncludeClosed", purchaseOrderListFilter => (purchaseOrderListFilter?.IncludeClosed ?? false), (purchaseOrderListFilter, includeClosed) => (purchaseOrderListFilter ?? CreateDefault()) with{IncludeClosed = includeClosed}));
        // This write lambda returns the record untouched, so a value pushed into this child is
        // discarded. StatusChipText changes only when a new record arrives through Value or an
        // editable property.
        _statusChipText =  new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this. Property<string>("StatusChipText", purchaseOrderListFilter => (purchaseOrderListFilter?.StatusChipText ?? null), (purchaseOrderListFilter, statusChipText) => purchaseOrderListFilter));
        _typeChipText =  new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this. Property<string>("TypeChipText", purchaseOrderListFilter => (purchaseOrderListFilter?.TypeChipText ?? null), (purchaseOrderListFilter, typeChipText) => purchaseOrderListFilter));
        _dateChipText =  new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this. Property<string>("DateChipText", purchaseOrderListFilter => (purchaseOrderListFilter?.DateChipText ?? null), (purchaseOrderListFilter, dateChipText) => purchaseOrderListFilter));
    }

    /// <summary>
    /// Fallback record used only by the write lambdas when the current value is null: four default
    /// arguments and false.
    /// </summary>
    private static PurchaseOrderListFilter CreateDefault() => new(default,
        default,
        default,
        default,
        false);
    /// <summary>
    /// Reads and replaces the whole record; every per-field property below reads from and writes
    /// into this same value.
    /// </summary>
    public PurchaseOrderListFilter Value
    {
        get =>  base.GetValue();
        set => base.SetValue(value);
    }

    public global::System.Nullable<global::System.DateOnly> From
    {
        get =>  _from.GetValue();
        set => _from.SetValue(value);
    }

    public global::System.Nullable<global::System.DateOnly> To
    {
        get =>  _to.GetValue();
        set => _to.SetValue(value);
    }

    public global::System.Nullable<int> TypeId
    {
        get =>  _typeId.GetValue();
        set => _typeId.SetValue(value);
    }

    public global::System.Nullable<int> StatusId
    {
        get =>  _statusId.GetValue();
        set => _statusId.SetValue(value);
    }

    public bool IncludeClosed
    {
        get =>  _includeClosed.GetValue();
        set => _includeClosed.SetValue(value);
    }

    /// <summary>
    /// Getter only, matching the discarding write lambda in the constructor; TypeChipText and
    /// DateChipText follow the same pattern.
    /// </summary>
    public string StatusChipText
    {
        get =>  _statusChipText.GetValue();
    }

    public string TypeChipText
    {
        get =>  _typeChipText.GetValue();
    }

    public string DateChipText
    {
        get =>  _dateChipText.GetValue();
    }


    /// <summary>
    /// One child per bound property, each created once in the constructor and wired to this
    /// instance's record.
    /// </summary>
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::System.DateOnly>> _from;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::System.DateOnly>> _to;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<int>> _typeId;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<int>> _statusId;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _includeClosed;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _statusChipText;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _typeChipText;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _dateChipText;

}
