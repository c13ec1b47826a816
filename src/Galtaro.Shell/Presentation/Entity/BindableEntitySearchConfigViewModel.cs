/*
 * Exposes an EntitySearchConfig record to the UI as nine separately bindable two-way properties.
 * The constructor builds one child Bindable per record member from a getter that reads the member
 * and a setter that returns a new record through `with`, so an edit never changes a record in
 * place. The public member properties delegate to those children, while Value reads and writes the
 * whole record through the base class. When no record exists yet, setters start from
 * CreateDefault, so the first edit produces a complete record.
 */
using System;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;

namespace Galtaro.Shell.Presentation.Entity;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenerator_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(EntitySearchConfig))]
public sealed class BindableEntitySearchConfigViewModel : Bindable<EntitySearchConfig>
{
    /// <summary>
    /// Each field tracks one record member; it is assigned once in the constructor and read or
    /// written only through its matching public property.
    /// </summary>
    private readonly Bindable<global::System.Nullable<int>> _companyId;
    private readonly Bindable<global::System.Nullable<int>> _entityTypeId;
    private readonly Bindable<global::System.Nullable<int>> _entityTagId;
    private readonly Bindable<global::System.Nullable<int>> _entityGroupId;
    private readonly Bindable<bool> _includeInactive;
    private readonly Bindable<bool> _searchById;
    private readonly Bindable<bool> _searchByName;
    private readonly Bindable<bool> _searchByContact;
    private readonly Bindable<bool> _searchByAddress;

    public BindableEntitySearchConfigViewModel(BindablePropertyInfo<EntitySearchConfig> property) : base(property, true)
    {
        // The name passed to Property matches the record member and public property of the same
        // name. The setter copies the current record with one member replaced; for example, with
        // no record, setting CompanyId to 5 yields CreateDefault() with CompanyId 5 and every
        // other member null or false.
        _companyId = new Bindable<global::System.Nullable<int>>(Property<global::System.Nullable<int>>("CompanyId", 
			getter: (EntitySearchConfig? entitySearchConfig) => entitySearchConfig?.CompanyId, 
			setter: (EntitySearchConfig? entitySearchConfig, global::System.Nullable<int> companyId) => (entitySearchConfig ?? CreateDefault()) with { CompanyId = companyId}));
		_entityTypeId = new Bindable<global::System.Nullable<int>>(Property<global::System.Nullable<int>>("EntityTypeId", 
			getter: (EntitySearchConfig? entitySearchConfig) => entitySearchConfig?.EntityTypeId, 
			setter: (EntitySearchConfig? entitySearchConfig, global::System.Nullable<int> entityTypeId) => (entitySearchConfig ?? CreateDefault()) with { EntityTypeId = entityTypeId}));
		_entityTagId = new Bindable<global::System.Nullable<int>>(Property<global::System.Nullable<int>>("EntityTagId", 
			getter: (EntitySearchConfig? entitySearchConfig) => entitySearchConfig?.EntityTagId, 
			setter: (EntitySearchConfig? entitySearchConfig, global::System.Nullable<int> entityTagId) => (entitySearchConfig ?? CreateDefault()) with { EntityTagId = entityTagId}));
		_entityGroupId = new Bindable<global::System.Nullable<int>>(Property<global::System.Nullable<int>>("EntityGroupId", 
			getter: (EntitySearchConfig? entitySearchConfig) => entitySearchConfig?.EntityGroupId, 
			setter: (EntitySearchConfig? entitySearchConfig, global::System.Nullable<int> entityGroupId) => (entitySearchConfig ?? CreateDefault()) with { EntityGroupId = entityGroupId}));
		// The bool getters fall back to false through `?? default` when there is no record, so a
		// bound control shows false rather than null; the nullable int getters above yield null in
		// that case.
		_includeInactive = new Bindable<bool>(Property<bool>("IncludeInactive", 
			getter: (EntitySearchConfig? entitySearchConfig) => entitySearchConfig?.IncludeInactive ?? default, 
			setter: (EntitySearchConfig? entitySearchConfig, bool includeInactive) => (entitySearchConfig ?? CreateDefault()) with { IncludeInactive = includeInactive}));
		_searchById = new Bindable<bool>(Property<bool>("SearchById", 
			getter: (EntitySearchConfig? entitySearchConfig) => entitySearchConfig?.SearchById ?? default, 
			setter: (EntitySearchConfig? entitySearchConfig, bool searchById) => (entitySearchConfig ?? CreateDefault()) with { SearchById = searchById}));
		_searchByName = new Bindable<bool>(Property<bool>("SearchByName", 
			getter: (EntitySearchConfig? entitySearchConfig) => entitySearchConfig?.SearchByName ?? default, 
			setter: (EntitySearchConfig? entitySearchConfig, bool searchByName) => (entitySearchConfig ?? CreateDefault()) with { SearchByName = searchByName}));
		_searchByContact = new Bindable<bool>(Property<bool>("SearchByContact", 
			getter: (EntitySearchConfig? entitySearchConfig) => entitySearchConfig?.SearchByContact ?? default, 
			setter: (EntitySearchConfig? entitySearchConfig, bool searchByContact) => (entitySearchConfig ?? CreateDefault()) with { SearchByContact = searchByContact}));
		_searchByAddress = new Bindable<bool>(Property<bool>("SearchByAddress", 
			getter: (EntitySearchConfig? entitySearchConfig) => entitySearchConfig?.SearchByAddress ?? default, 
			setter: (EntitySearchConfig? entitySearchConfig, bool searchByAddress) => (entitySearchConfig ?? CreateDefault()) with { SearchByAddress = searchByAddress}));
	}

    /// <summary>
    /// Gives the setters their starting record when the current one is null: four null ids and five
    /// false flags, the same values the getters report for a missing record, so a first edit
    /// changes only the member being set. The positional arguments follow the record constructor's
    /// parameter order.
    /// </summary>
    private static EntitySearchConfig CreateDefault()
        => new EntitySearchConfig(default(int?), default(int?), default(int?), default(int?), false, false, false, false, false);

    /// <summary>
    /// Replaces or returns the entire record; the member getters read their values from this
    /// record.
    /// </summary>
    public EntitySearchConfig Value
    {
        get => GetValue();
        set => SetValue(value);
    }

	/// <summary>
	/// Setting this goes through _companyId, which swaps in a new record rather than editing a
	/// field.
	/// </summary>
	public global::System.Nullable<int> CompanyId
	{
		get => _companyId.GetValue();
		set => _companyId.SetValue(value);
	}

	public global::System.Nullable<int> EntityTypeId
	{
		get => _entityTypeId.GetValue();
		set => _entityTypeId.SetValue(value);
	}

	public global::System.Nullable<int> EntityTagId
	{
		get => _entityTagId.GetValue();
		set => _entityTagId.SetValue(value);
	}

	public global::System.Nullable<int> EntityGroupId
	{
		get => _entityGroupId.GetValue();
		set => _entityGroupId.SetValue(value);
	}

	public bool IncludeInactive
	{
		get => _includeInactive.GetValue();
		set => _includeInactive.SetValue(value);
	}

	/// <summary>
	/// The four SearchBy flags are independent here; nothing in this class keeps at least one of
	/// them set.
	/// </summary>
	public bool SearchById
	{
		get => _searchById.GetValue();
		set => _searchById.SetValue(value);
	}

	public bool SearchByName
	{
		get => _searchByName.GetValue();
		set => _searchByName.SetValue(value);
	}

	public bool SearchByContact
	{
		get => _searchByContact.GetValue();
		set => _searchByContact.SetValue(value);
	}

	public bool SearchByAddress
	{
		get => _searchByAddress.GetValue();
		set => _searchByAddress.SetValue(value);
	}
}
