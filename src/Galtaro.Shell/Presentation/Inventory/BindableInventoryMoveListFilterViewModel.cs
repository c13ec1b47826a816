using System;
using System.CodeDom.Compiler;
using Uno.Extensions.Reactive.Bindings;

namespace Galtaro.Shell.Presentation.Inventory;

[GeneratedCode("ViewModelGenerator_2", "2")]
[Bindable(typeof(InventoryMoveListFilter))]
public sealed class BindableInventoryMoveListFilterViewModel : Bindable<InventoryMoveListFilter>
{
	private readonly Bindable<DateOnly?> _from;

	private readonly Bindable<DateOnly?> _to;

	private readonly Bindable<bool> _includePosted;

	public BindableInventoryMoveListFilterViewModel(BindablePropertyInfo<InventoryMoveListFilter> property)
		: base(property, isLazy: true)
	{
		_from = new Bindable<DateOnly?>(base.Property<DateOnly?>("From", (InventoryMoveListFilter inventoryMoveListFilter) => inventoryMoveListFilter?.From, (InventoryMoveListFilter inventoryMoveListFilter, DateOnly? from) => (inventoryMoveListFilter ?? CreateDefault()) with
		{
			From = from
		}));
		_to = new Bindable<DateOnly?>(base.Property<DateOnly?>("To", (InventoryMoveListFilter inventoryMoveListFilter) => inventoryMoveListFilter?.To, (InventoryMoveListFilter inventoryMoveListFilter, DateOnly? to) => (inventoryMoveListFilter ?? CreateDefault()) with
		{
			To = to
		}));
		_includePosted = new Bindable<bool>(base.Property("IncludePosted", (InventoryMoveListFilter inventoryMoveListFilter) => inventoryMoveListFilter?.IncludePosted ?? false, (InventoryMoveListFilter inventoryMoveListFilter, bool includePosted) => (inventoryMoveListFilter ?? CreateDefault()) with
		{
			IncludePosted = includePosted
		}));
	}

	private static InventoryMoveListFilter CreateDefault()
	{
		return new InventoryMoveListFilter(default(DateOnly?), default(DateOnly?), false);
	}

	public InventoryMoveListFilter Value
	{
		get
		{
			return GetValue();
		}
		set
		{
			SetValue(value);
		}
	}

	public DateOnly? From
	{
		get
		{
			return _from.GetValue();
		}
		set
		{
			_from.SetValue(value);
		}
	}

	public DateOnly? To
	{
		get
		{
			return _to.GetValue();
		}
		set
		{
			_to.SetValue(value);
		}
	}

	public bool IncludePosted
	{
		get
		{
			return _includePosted.GetValue();
		}
		set
		{
			_includePosted.SetValue(value);
		}
	}
}
