/*
 * Exposes the Maintenance search model to XAML binding. The constructor builds one two-way
 * bindable property for each of the model's three criteria states: company id, order-date-from and
 * order-date-to. It adds two read properties, one for the criteria summary and one for the company
 * list, and wraps the model's PrepareSearchAsync and ClearAsync in commands that share the model's
 * source context. The model is created first, and every bindable is built from one of its members.
 */
namespace Galtaro.Shell.Presentation.AdvancedSearch;

#nullable enable
/// <summary>
/// Bindable view model of <see cref="AdvancedMaintenanceSearchModel"/> (the Maintenance search area), in the shape of the MVUX-generated view
/// models of this folder (no generator output exists for this model): one bindable property per public feed or
/// state of the model, the chip pickers' save delegates, and a command per public method.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(AdvancedMaintenanceSearchModel))]
public class AdvancedMaintenanceSearchViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the model as object. Model casts it back; it is set once in the constructor and never
	/// changes after that.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	/// <summary>
	/// Backs CompanyId. Writing 0 through it means "any" and leaves the company out of the request.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _companyId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _orderDateFrom;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _orderDateTo;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _criteriaSummary;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>> _companiesWithAny;

	/// <summary>
	/// Builds its own model from the cache service, which feeds the company list.
	/// </summary>
	public AdvancedMaintenanceSearchViewModel(global::Galtaro.Shell.Services.Caching.ICacheService cacheService)
		: this(new AdvancedMaintenanceSearchModel(cacheService))
	{
	}

	/// <summary>
	/// Shares the model's source context with this view model, so both use one reactive context.
	/// The commands are bound to that same context.
	/// </summary>
	protected AdvancedMaintenanceSearchViewModel(AdvancedMaintenanceSearchModel model)
	{
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		// Disposing the view model also disposes the model.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Gives the model a link back to this view model.
		model.__reactiveBindableViewModel = this;
		// A null state stops construction with an exception that names it, rather than leaving a
		// bindable with nothing behind it.
		_companyId = new(Property<int>("CompanyId", model.CompanyId ?? throw new NullReferenceException("The feed property 'CompanyId' is null. Public feeds fields must be initialized in the constructor.")));
		_orderDateFrom = new(Property<global::System.DateTimeOffset?>("OrderDateFrom", model.OrderDateFrom ?? throw new NullReferenceException("The feed property 'OrderDateFrom' is null. Public feeds fields must be initialized in the constructor.")));
		_orderDateTo = new(Property<global::System.DateTimeOffset?>("OrderDateTo", model.OrderDateTo ?? throw new NullReferenceException("The feed property 'OrderDateTo' is null. Public feeds fields must be initialized in the constructor.")));
		// Recomputes whenever the company or either date changes. With nothing set it reads "All
		// maintenance sales".
		_criteriaSummary = new(Property<string>("CriteriaSummary", model.CriteriaSummary ?? throw new NullReferenceException("The feed property 'CriteriaSummary' is null. Public feeds fields must be initialized in the constructor.")));
		_companiesWithAny = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>("CompaniesWithAny", model.CompaniesWithAny ?? throw new NullReferenceException("The feed property 'CompaniesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
		// Ignores the command parameter. Any exception goes to the default error handler.
		PrepareSearchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("PrepareSearchAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					// The request the model returns is not kept by the command. Model gives direct
					// access to the method and its result.
					await model.PrepareSearchAsync(reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
		// Resets the company to 0 and both dates to null, one after another.
		ClearAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					await model.ClearAsync(reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
	}

	/// <summary>
	/// Never null after construction, because the constructor assigns __reactiveModel.
	/// </summary>
	public AdvancedMaintenanceSearchModel Model => (AdvancedMaintenanceSearchModel)__reactiveModel!;

	public global::Uno.Extensions.Reactive.IAsyncCommand PrepareSearchAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ClearAsync { get; private set; }

	/// <summary>
	/// Reads and writes the company state. Item 0 of CompaniesWithAny is the "Any" entry with id 0.
	/// </summary>
	public int CompanyId
	{
		get => _companyId.GetValue();
		set => _companyId.SetValue(value);
	}

	/// <summary>
	/// A null date counts as no lower bound, and a null OrderDateTo as no upper bound. Setting
	/// either one adds "Order date" to the summary.
	/// </summary>
	public global::System.DateTimeOffset? OrderDateFrom
	{
		get => _orderDateFrom.GetValue();
		set => _orderDateFrom.SetValue(value);
	}

	public global::System.DateTimeOffset? OrderDateTo
	{
		get => _orderDateTo.GetValue();
		set => _orderDateTo.SetValue(value);
	}

	/// <summary>
	/// Follows the model's summary feed, for example "Company · Order date".
	/// </summary>
	public string CriteriaSummary
	{
		get => _criteriaSummary.GetValue();
		set => _criteriaSummary.SetValue(value);
	}

	/// <summary>
	/// The cache's companies with an id-0 "Any" entry first. A null cache list yields only "Any".
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto> CompaniesWithAny
	{
		get => _companiesWithAny.GetValue();
		set => _companiesWithAny.SetValue(value);
	}

}
