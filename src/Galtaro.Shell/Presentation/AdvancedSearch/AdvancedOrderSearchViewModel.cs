/*
 * Exposes the Orders search model to XAML binding. The constructor builds one bindable for each
 * criteria state and each lookup or chip list, and all of them read from the same model instance.
 * It also wraps PrepareSearchAsync and ClearAsync in commands on the model's source context. The
 * chip pickers' save delegates are passed straight through from the model. Property setters write
 * into the model's states, which in turn drive its summary, chip marks and request.
 */
namespace Galtaro.Shell.Presentation.AdvancedSearch;

#nullable enable
/// <summary>
/// Bindable view model of <see cref="AdvancedOrderSearchModel"/> (the Orders search area), in the shape of the MVUX-generated view
/// models of this folder (no generator output exists for this model): one bindable property per public feed or
/// state of the model, the chip pickers' save delegates, and a command per public method.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(AdvancedOrderSearchModel))]
public class AdvancedOrderSearchViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the model as object. Model casts it back; it is assigned once in the constructor.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	/// <summary>
	/// Each id bindable follows a model state where 0 means "any".
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _companyId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _orderStatusId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _orderCategoryId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _accountingClassId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _inventoryLocationId;
	/// <summary>
	/// The text bindables hold raw input; the model decides at search time what to keep.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _orderIdText;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _postalCode;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _orderRoleId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _orderEntityId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _orderEntityName;
	/// <summary>
	/// Total and balance each pair a text bindable with an operator-index bindable.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _totalText;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _totalOperatorIndex;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _balanceText;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _balanceOperatorIndex;
	/// <summary>
	/// The date bindables hold nullable bounds, where null leaves that end open.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _orderDateFrom;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _orderDateTo;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _installedDateFrom;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _installedDateTo;
	/// <summary>
	/// Follows the derived summary feed rather than a criteria state.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _criteriaSummary;
	/// <summary>
	/// The lookup bindables hold lists that start with an id-0 "Any" entry.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>> _companiesWithAny;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderStatusDto>> _orderStatusesWithAny;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderCategoryDto>> _orderCategoriesWithAny;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.AccountingClassDto>> _accountingClassesWithAny;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Products.InventoryLocationDto>> _inventoryLocationsWithAny;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderRoleDto>> _orderRolesWithAny;
	/// <summary>
	/// The chip bindables hold chip lists built from the cache and the picked ids.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _orderTypeChips;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _entityTagChips;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _entityGroupChips;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _sourceChips;

	/// <summary>
	/// Builds its own model from the cache service, which feeds all lookup and chip lists.
	/// </summary>
	public AdvancedOrderSearchViewModel(global::Galtaro.Shell.Services.Caching.ICacheService cacheService)
		: this(new AdvancedOrderSearchModel(cacheService))
	{
	}

	/// <summary>
	/// Every bindable below is taken from this one model instance.
	/// </summary>
	protected AdvancedOrderSearchViewModel(AdvancedOrderSearchModel model)
	{
		// Gives the view model the model's source context. The commands are bound to that same
		// context.
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		// Disposing the view model also disposes the model.
		RegisterDisposable(model);
		// Stored before the bindables are built, so Model already works during construction.
		__reactiveModel = model;
		// Gives the model a link back to this view model.
		model.__reactiveBindableViewModel = this;
		// The same pattern repeats for every member: read the model property once and wrap it
		// under its own name. A null value stops construction with an exception naming the
		// property.
		_companyId = new(Property<int>("CompanyId", model.CompanyId ?? throw new NullReferenceException("The feed property 'CompanyId' is null. Public feeds fields must be initialized in the constructor.")));
		_orderStatusId = new(Property<int>("OrderStatusId", model.OrderStatusId ?? throw new NullReferenceException("The feed property 'OrderStatusId' is null. Public feeds fields must be initialized in the constructor.")));
		_orderCategoryId = new(Property<int>("OrderCategoryId", model.OrderCategoryId ?? throw new NullReferenceException("The feed property 'OrderCategoryId' is null. Public feeds fields must be initialized in the constructor.")));
		_accountingClassId = new(Property<int>("AccountingClassId", model.AccountingClassId ?? throw new NullReferenceException("The feed property 'AccountingClassId' is null. Public feeds fields must be initialized in the constructor.")));
		_inventoryLocationId = new(Property<int>("InventoryLocationId", model.InventoryLocationId ?? throw new NullReferenceException("The feed property 'InventoryLocationId' is null. Public feeds fields must be initialized in the constructor.")));
		// Wraps the raw order-id text.
		_orderIdText = new(Property<string>("OrderIdText", model.OrderIdText ?? throw new NullReferenceException("The feed property 'OrderIdText' is null. Public feeds fields must be initialized in the constructor.")));
		_postalCode = new(Property<string>("PostalCode", model.PostalCode ?? throw new NullReferenceException("The feed property 'PostalCode' is null. Public feeds fields must be initialized in the constructor.")));
		_orderRoleId = new(Property<int>("OrderRoleId", model.OrderRoleId ?? throw new NullReferenceException("The feed property 'OrderRoleId' is null. Public feeds fields must be initialized in the constructor.")));
		_orderEntityId = new(Property<int>("OrderEntityId", model.OrderEntityId ?? throw new NullReferenceException("The feed property 'OrderEntityId' is null. Public feeds fields must be initialized in the constructor.")));
		_orderEntityName = new(Property<string>("OrderEntityName", model.OrderEntityName ?? throw new NullReferenceException("The feed property 'OrderEntityName' is null. Public feeds fields must be initialized in the constructor.")));
		// Wraps the raw total text.
		_totalText = new(Property<string>("TotalText", model.TotalText ?? throw new NullReferenceException("The feed property 'TotalText' is null. Public feeds fields must be initialized in the constructor.")));
		// Wraps the total operator index, which points into Operators.
		_totalOperatorIndex = new(Property<int>("TotalOperatorIndex", model.TotalOperatorIndex ?? throw new NullReferenceException("The feed property 'TotalOperatorIndex' is null. Public feeds fields must be initialized in the constructor.")));
		_balanceText = new(Property<string>("BalanceText", model.BalanceText ?? throw new NullReferenceException("The feed property 'BalanceText' is null. Public feeds fields must be initialized in the constructor.")));
		_balanceOperatorIndex = new(Property<int>("BalanceOperatorIndex", model.BalanceOperatorIndex ?? throw new NullReferenceException("The feed property 'BalanceOperatorIndex' is null. Public feeds fields must be initialized in the constructor.")));
		_orderDateFrom = new(Property<global::System.DateTimeOffset?>("OrderDateFrom", model.OrderDateFrom ?? throw new NullReferenceException("The feed property 'OrderDateFrom' is null. Public feeds fields must be initialized in the constructor.")));
		_orderDateTo = new(Property<global::System.DateTimeOffset?>("OrderDateTo", model.OrderDateTo ?? throw new NullReferenceException("The feed property 'OrderDateTo' is null. Public feeds fields must be initialized in the constructor.")));
		_installedDateFrom = new(Property<global::System.DateTimeOffset?>("InstalledDateFrom", model.InstalledDateFrom ?? throw new NullReferenceException("The feed property 'InstalledDateFrom' is null. Public feeds fields must be initialized in the constructor.")));
		_installedDateTo = new(Property<global::System.DateTimeOffset?>("InstalledDateTo", model.InstalledDateTo ?? throw new NullReferenceException("The feed property 'InstalledDateTo' is null. Public feeds fields must be initialized in the constructor.")));
		// Built last among the text and state wrappers. It combines every criteria state in the
		// model.
		_criteriaSummary = new(Property<string>("CriteriaSummary", model.CriteriaSummary ?? throw new NullReferenceException("The feed property 'CriteriaSummary' is null. Public feeds fields must be initialized in the constructor.")));
		// Each lookup list comes from the cache, with "Any" placed first.
		_companiesWithAny = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>("CompaniesWithAny", model.CompaniesWithAny ?? throw new NullReferenceException("The feed property 'CompaniesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
		_orderStatusesWithAny = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderStatusDto>>("OrderStatusesWithAny", model.OrderStatusesWithAny ?? throw new NullReferenceException("The feed property 'OrderStatusesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
		_orderCategoriesWithAny = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderCategoryDto>>("OrderCategoriesWithAny", model.OrderCategoriesWithAny ?? throw new NullReferenceException("The feed property 'OrderCategoriesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
		_accountingClassesWithAny = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.AccountingClassDto>>("AccountingClassesWithAny", model.AccountingClassesWithAny ?? throw new NullReferenceException("The feed property 'AccountingClassesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
		_inventoryLocationsWithAny = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Products.InventoryLocationDto>>("InventoryLocationsWithAny", model.InventoryLocationsWithAny ?? throw new NullReferenceException("The feed property 'InventoryLocationsWithAny' is null. Public feeds fields must be initialized in the constructor.")));
		_orderRolesWithAny = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderRoleDto>>("OrderRolesWithAny", model.OrderRolesWithAny ?? throw new NullReferenceException("The feed property 'OrderRolesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
		// Each chip list is rebuilt when its cache list or its picked ids change.
		_orderTypeChips = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("OrderTypeChips", model.OrderTypeChips ?? throw new NullReferenceException("The feed property 'OrderTypeChips' is null. Public feeds fields must be initialized in the constructor.")));
		_entityTagChips = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("EntityTagChips", model.EntityTagChips ?? throw new NullReferenceException("The feed property 'EntityTagChips' is null. Public feeds fields must be initialized in the constructor.")));
		_entityGroupChips = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("EntityGroupChips", model.EntityGroupChips ?? throw new NullReferenceException("The feed property 'EntityGroupChips' is null. Public feeds fields must be initialized in the constructor.")));
		_sourceChips = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("SourceChips", model.SourceChips ?? throw new NullReferenceException("The feed property 'SourceChips' is null. Public feeds fields must be initialized in the constructor.")));
		// Ignores the command parameter. Exceptions go to the default error handler.
		PrepareSearchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("PrepareSearchAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					// The request the model returns is not kept by the command. Model gives access
					// to the method and its result.
					await model.PrepareSearchAsync(reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
		// Also ignores its parameter, and has the same error handling.
		ClearAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					// Resets every criteria state in the model.
					await model.ClearAsync(reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
	}

	/// <summary>
	/// Never null after construction, because the constructor assigns __reactiveModel.
	/// </summary>
	public AdvancedOrderSearchModel Model => (AdvancedOrderSearchModel)__reactiveModel!;

	/// <summary>
	/// Runs the model's request-building method.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand PrepareSearchAsync { get; private set; }

	/// <summary>
	/// Runs the model's reset of all criteria.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand ClearAsync { get; private set; }

	/// <summary>
	/// Each read returns a new delegate from the model. It writes the picked chips into
	/// OrderTypeIds.
	/// </summary>
	public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask> SaveOrderTypesDelegate => Model.SaveOrderTypesDelegate;

	/// <summary>
	/// Writes the picked chips into EntityTagIds.
	/// </summary>
	public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask> SaveEntityTagsDelegate => Model.SaveEntityTagsDelegate;

	/// <summary>
	/// Writes the picked chips into EntityGroupIds.
	/// </summary>
	public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask> SaveEntityGroupsDelegate => Model.SaveEntityGroupsDelegate;

	/// <summary>
	/// Writes the picked chips into the model's PromotionIds, which back the Sources chips.
	/// </summary>
	public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask> SaveSourcesDelegate => Model.SaveSourcesDelegate;

	/// <summary>
	/// 0 selects the "Any" entry of CompaniesWithAny and sends no company.
	/// </summary>
	public int CompanyId
	{
		get => _companyId.GetValue();
		set => _companyId.SetValue(value);
	}

	/// <summary>
	/// 0 selects the "Any" entry of OrderStatusesWithAny and sends no status.
	/// </summary>
	public int OrderStatusId
	{
		get => _orderStatusId.GetValue();
		set => _orderStatusId.SetValue(value);
	}

	/// <summary>
	/// 0 selects the "Any" entry of OrderCategoriesWithAny.
	/// </summary>
	public int OrderCategoryId
	{
		get => _orderCategoryId.GetValue();
		set => _orderCategoryId.SetValue(value);
	}

	/// <summary>
	/// 0 selects the "Any" entry of AccountingClassesWithAny.
	/// </summary>
	public int AccountingClassId
	{
		get => _accountingClassId.GetValue();
		set => _accountingClassId.SetValue(value);
	}

	/// <summary>
	/// 0 selects the "Any" entry of InventoryLocationsWithAny.
	/// </summary>
	public int InventoryLocationId
	{
		get => _inventoryLocationId.GetValue();
		set => _inventoryLocationId.SetValue(value);
	}

	/// <summary>
	/// Any text is accepted here. Only a whole number above zero, after trimming, reaches the
	/// request.
	/// </summary>
	public string OrderIdText
	{
		get => _orderIdText.GetValue();
		set => _orderIdText.SetValue(value);
	}

	/// <summary>
	/// Passed to the request through SearchChips.Text.
	/// </summary>
	public string PostalCode
	{
		get => _postalCode.GetValue();
		set => _postalCode.SetValue(value);
	}

	/// <summary>
	/// 0 selects the "Any" entry of OrderRolesWithAny.
	/// </summary>
	public int OrderRoleId
	{
		get => _orderRoleId.GetValue();
		set => _orderRoleId.SetValue(value);
	}

	/// <summary>
	/// Should be set together with OrderEntityName, because the request uses this id and the
	/// summary uses the name.
	/// </summary>
	public int OrderEntityId
	{
		get => _orderEntityId.GetValue();
		set => _orderEntityId.SetValue(value);
	}

	/// <summary>
	/// Display text only; no search uses it.
	/// </summary>
	public string OrderEntityName
	{
		get => _orderEntityName.GetValue();
		set => _orderEntityName.SetValue(value);
	}

	/// <summary>
	/// Parsed in the current culture. If it cannot be read, the total and its comparison are both
	/// left out.
	/// </summary>
	public string TotalText
	{
		get => _totalText.GetValue();
		set => _totalText.SetValue(value);
	}

	/// <summary>
	/// Index 0 to 4 into Operators. Any other value searches with Equal and shows no operator in
	/// the summary.
	/// </summary>
	public int TotalOperatorIndex
	{
		get => _totalOperatorIndex.GetValue();
		set => _totalOperatorIndex.SetValue(value);
	}

	/// <summary>
	/// Parsed like TotalText. If it cannot be read, the balance and its comparison are both left
	/// out.
	/// </summary>
	public string BalanceText
	{
		get => _balanceText.GetValue();
		set => _balanceText.SetValue(value);
	}

	/// <summary>
	/// Uses the same index rule as TotalOperatorIndex.
	/// </summary>
	public int BalanceOperatorIndex
	{
		get => _balanceOperatorIndex.GetValue();
		set => _balanceOperatorIndex.SetValue(value);
	}

	/// <summary>
	/// Null means no lower bound on the order date.
	/// </summary>
	public global::System.DateTimeOffset? OrderDateFrom
	{
		get => _orderDateFrom.GetValue();
		set => _orderDateFrom.SetValue(value);
	}

	/// <summary>
	/// Null means no upper bound on the order date.
	/// </summary>
	public global::System.DateTimeOffset? OrderDateTo
	{
		get => _orderDateTo.GetValue();
		set => _orderDateTo.SetValue(value);
	}

	/// <summary>
	/// Null means no lower bound on the installed date.
	/// </summary>
	public global::System.DateTimeOffset? InstalledDateFrom
	{
		get => _installedDateFrom.GetValue();
		set => _installedDateFrom.SetValue(value);
	}

	/// <summary>
	/// Null means no upper bound on the installed date.
	/// </summary>
	public global::System.DateTimeOffset? InstalledDateTo
	{
		get => _installedDateTo.GetValue();
		set => _installedDateTo.SetValue(value);
	}

	/// <summary>
	/// Follows the model's summary, for example "Order: 42 · Company".
	/// </summary>
	public string CriteriaSummary
	{
		get => _criteriaSummary.GetValue();
		set => _criteriaSummary.SetValue(value);
	}

	/// <summary>
	/// The cache's companies, with an id-0 "Any" entry first.
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto> CompaniesWithAny
	{
		get => _companiesWithAny.GetValue();
		set => _companiesWithAny.SetValue(value);
	}

	/// <summary>
	/// The cache's statuses, with "Any" first.
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderStatusDto> OrderStatusesWithAny
	{
		get => _orderStatusesWithAny.GetValue();
		set => _orderStatusesWithAny.SetValue(value);
	}

	/// <summary>
	/// The cache's categories, with "Any" first.
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderCategoryDto> OrderCategoriesWithAny
	{
		get => _orderCategoriesWithAny.GetValue();
		set => _orderCategoriesWithAny.SetValue(value);
	}

	/// <summary>
	/// The cache's accounting classes, with "Any" first.
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.AccountingClassDto> AccountingClassesWithAny
	{
		get => _accountingClassesWithAny.GetValue();
		set => _accountingClassesWithAny.SetValue(value);
	}

	/// <summary>
	/// The cache's inventory locations, with "Any" first.
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Products.InventoryLocationDto> InventoryLocationsWithAny
	{
		get => _inventoryLocationsWithAny.GetValue();
		set => _inventoryLocationsWithAny.SetValue(value);
	}

	/// <summary>
	/// The cache's roles, with "Any" first.
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderRoleDto> OrderRolesWithAny
	{
		get => _orderRolesWithAny.GetValue();
		set => _orderRolesWithAny.SetValue(value);
	}

	/// <summary>
	/// Order-type chips marked against OrderTypeIds. SaveOrderTypesDelegate writes the picks back.
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> OrderTypeChips
	{
		get => _orderTypeChips.GetValue();
		set => _orderTypeChips.SetValue(value);
	}

	/// <summary>
	/// Tag chips marked against EntityTagIds.
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> EntityTagChips
	{
		get => _entityTagChips.GetValue();
		set => _entityTagChips.SetValue(value);
	}

	/// <summary>
	/// Group chips marked against EntityGroupIds.
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> EntityGroupChips
	{
		get => _entityGroupChips.GetValue();
		set => _entityGroupChips.SetValue(value);
	}

	/// <summary>
	/// Promotion chips marked against the model's PromotionIds. SaveSourcesDelegate writes to that
	/// list.
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> SourceChips
	{
		get => _sourceChips.GetValue();
		set => _sourceChips.SetValue(value);
	}

}
