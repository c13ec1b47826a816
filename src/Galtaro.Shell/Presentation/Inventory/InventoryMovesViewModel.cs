/*
 * Exposes an InventoryMovesModel's feeds to data binding. Four scalar feeds are wrapped in
 * Bindable values, the Filter feed in a nested bindable view model, and the two list feeds become
 * list states exposed as bindable lists. The protected constructor builds every member once from a
 * concrete model and joins the model's SourceContext. The public constructor makes that model from
 * an IGaltaroClient. When the framework hands over an updated model, __Reactive_UpdateModel moves
 * the back-reference and the PropertyChanged subscription, re-runs member setup through dynamic
 * access, and raises a change for every property.
 */
using System.CodeDom.Compiler;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Sources;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Inventory;

namespace Galtaro.Shell.Presentation.Inventory;

/// <summary>
/// Represents the view logic for the inventory move list page.
/// This view model is a thin wrapper that handles UI reactivity and delegates 
/// data operations to the InventoryMovesModel.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(InventoryMovesModel))]
public class InventoryMovesViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>Gets the actual model behind this view-model</summary>
	public global::Galtaro.Shell.Presentation.Inventory.InventoryMovesModel Model => (global::Galtaro.Shell.Presentation.Inventory.InventoryMovesModel)__reactiveModel;
	/// <summary>
	/// Typed as object so __Reactive_UpdateModel can store a replacement of another runtime type;
	/// the Model getter casts it back, and that cast throws InvalidCastException if the stored
	/// object is not an InventoryMovesModel.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;

	/// <inheritdoc />
	protected override (global::System.Type previousModelType, string parameterName, object value)[] __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	/// <summary>
	/// Stays null unless the public constructor recorded the client argument under
	/// RuntimeSurrogates hot reload; while null, __Reactive_GetModelArguments falls back to the
	/// base implementation's arguments.
	/// </summary>
	private (global::System.Type previousModelType, string parameterName, object value)[] __reactiveModelArgs;

	/// <summary>Gets a bindable two-way property for <see cref = "IsBusy"/></summary>
	private Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }

	/// <summary>Gets a bindable two-way property for <see cref = "CurrentPage"/></summary>
	private Uno.Extensions.Reactive.Bindings.Bindable<uint> _currentPage { get; set; }

	/// <summary>Gets a bindable two-way property for <see cref = "PageSize"/></summary>
	private Uno.Extensions.Reactive.Bindings.Bindable<uint> _pageSize { get; set; }

	/// <summary>Gets a bindable two-way property for <see cref = "TotalCount"/></summary>
	private Uno.Extensions.Reactive.Bindings.Bindable<uint> _totalCount { get; set; }

	/// <summary>
	/// Reads and writes go through the Bindable built from the model's IsBusy feed in the
	/// constructor, so the value seen here follows that feed rather than a field of this class.
	/// </summary>
	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	/// <summary>
	/// Backed by the Bindable over the model's CurrentPage feed; uint means a negative page can
	/// never be stored.
	/// </summary>
	public uint CurrentPage
	{
		get => _currentPage.GetValue();
		set => _currentPage.SetValue(value);
	}

	/// <summary>
	/// Backed by the Bindable over the model's PageSize feed.
	/// </summary>
	public uint PageSize
	{
		get => _pageSize.GetValue();
		set => _pageSize.SetValue(value);
	}

	/// <summary>
	/// Backed by the Bindable over the model's TotalCount feed.
	/// </summary>
	public uint TotalCount
	{
		get => _totalCount.GetValue();
		set => _totalCount.SetValue(value);
	}

	/// <summary>
	/// The filter is wrapped in its own bindable view model instead of a Bindable, so the filter's
	/// properties can be bound one by one.
	/// </summary>
	private global::Galtaro.Shell.Presentation.Inventory.BindableInventoryMoveListFilterViewModel _filter;
	public global::Galtaro.Shell.Presentation.Inventory.BindableInventoryMoveListFilterViewModel Filter
	{
		// Keeps the public properties of the filter view model when trimming, since bindings reach
		// them by name only.
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Shell.Presentation.Inventory.BindableInventoryMoveListFilterViewModel))]
		get
		{
			return _filter;
		}

		private set
		{
			_filter = value;
		}
	}

	/// <summary>
	/// Holds a bindable list over a list state built from the model's InventoryMoves feed; it is
	/// set once and only replaced through initialization.
	/// </summary>
	private global::Uno.Extensions.Reactive.IListFeed<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto> _inventoryMoves;
	/// <inheritdoc />
	public global::Uno.Extensions.Reactive.IListFeed<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto> InventoryMoves
	{
		// Keeps the DTO's public properties so item templates can bind to them after trimming.
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto))]
		get
		{
			return _inventoryMoves;
		}

		private set
		{
			_inventoryMoves = value;
		}
	}

	/// <summary>
	/// A second, independent bindable list over the model's InventoryMovesState feed, with its own
	/// list state in the same SourceContext.
	/// </summary>
	private global::Uno.Extensions.Reactive.IListFeed<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto> _inventoryMovesState;
	/// <inheritdoc />
	public global::Uno.Extensions.Reactive.IListFeed<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto> InventoryMovesState
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto))]
		get
		{
			return _inventoryMovesState;
		}

		private set
		{
			_inventoryMovesState = value;
		}
	}

	/// <inheritdoc />
	public global::Uno.Extensions.Reactive.IAsyncCommand RefreshAsync { get; private set; }

	/// <inheritdoc />
	public InventoryMovesViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client)
		: this(new global::Galtaro.Shell.Presentation.Inventory.InventoryMovesModel(client))
	{
		// The client is recorded only when runtime surrogates are enabled, so __reactiveModelArgs
		// stays null in the usual case.
		if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.RuntimeSurrogates))
		{
			// The entry pairs the parameter type and the name "client" with the value, so the
			// model can be rebuilt with the same client.
			__reactiveModelArgs = new[] { ( typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", (object)client ) };
		}
	}

	/// <inheritdoc />
	protected InventoryMovesViewModel(global::Galtaro.Shell.Presentation.Inventory.InventoryMovesModel model)
	{
		// The view model shares the model's SourceContext, so the list states and the command
		// created below live in the same context as the model's feeds.
		var ctx = Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);
		// Ties the model's disposal to this view model.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Back-reference from model to view model; __Reactive_UpdateModel clears it on the old
		// model and sets it on the new one.
		model.__reactiveBindableViewModel = this;
		// Each member is created only while still null, the same guard
		// __Reactive_BindableInitializeForUpdatedModel uses, so a member that already exists is
		// kept rather than rebuilt.
		if (_isBusy is null)
		{
			// A null IsBusy feed on the model stops construction at once with a
			// NullReferenceException naming the member; the same holds for each feed below.
			_isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsBusy", model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		}

		if (_currentPage is null)
		{
			_currentPage = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("CurrentPage", model.CurrentPage ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
		}

		if (_pageSize is null)
		{
			_pageSize = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("PageSize", model.PageSize ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
		}

		if (_totalCount is null)
		{
			_totalCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("TotalCount", model.TotalCount ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
		}

		if (Filter is null)
		{
			// The filter feed is exposed under the name "Filter" as an InventoryMoveListFilter
			// property, then wrapped by the nested view model.
			Filter = new global::Galtaro.Shell.Presentation.Inventory.BindableInventoryMoveListFilterViewModel(Property<InventoryMoveListFilter>("Filter", model.Filter ?? throw new global::System.NullReferenceException("The feed field 'Filter' is null. Public feeds fields must be initialized in the constructor.")));
		}

		if (InventoryMoves is null)
		{
			// The model's feed of ImmutableList values is turned into a list feed of items, so the
			// list can be bound item by item.
			var listFeed = global::Uno.Extensions.Reactive.ListFeed.ToListFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>, Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>(model.InventoryMoves ?? throw new global::System.NullReferenceException("The list feed property 'InventoryMoves' is null. Public feeds properties must be initialized in the constructor."));
			// The list state is obtained from ctx, the context shared with the model.
			var listState = ctx.GetOrCreateListState(listFeed);
			InventoryMoves = Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>("InventoryMoves", listState);
		}

		if (InventoryMovesState is null)
		{
			var listFeed = global::Uno.Extensions.Reactive.ListFeed.ToListFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>, Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>(model.InventoryMovesState ?? throw new global::System.NullReferenceException("The list feed property 'InventoryMovesState' is null. Public feeds properties must be initialized in the constructor."));
			var listState = ctx.GetOrCreateListState(listFeed);
			InventoryMovesState = Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>("InventoryMovesState", listState);
		}

		// The command ignores its parameter and cancellation token and just awaits
		// model.RefreshAsync(); exceptions go to the default command error handler, and the
		// command runs in ctx.
		RefreshAsync = new Uno.Extensions.Reactive.Commands.AsyncCommand("RefreshAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = new Uno.Extensions.AsyncAction<object?>(async (reactive_commandParameter, reactive_ct) => { await model.RefreshAsync(); }) } }, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		// Models that raise PropertyChanged have their notifications relayed through
		// __Reactive_OnModelPropertyChanged.
		if (model is global::System.ComponentModel.INotifyPropertyChanged notify)
		{
			notify.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	/// <inheritdoc />
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		// The stored model is swapped first, so the Model getter already returns the new model
		// while the rest of the update runs.
		var previousModel = __reactiveModel;
		__reactiveModel = updatedModel;
		if (previousModel is not null)
		{
			(previousModel as dynamic).__reactiveBindableViewModel = null;
			if (previousModel is global::System.ComponentModel.INotifyPropertyChanged prevNotify)
			{
				// Unsubscribing stops the old model's notifications from still reaching this view
				// model.
				prevNotify.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}

		(updatedModel as dynamic).__reactiveBindableViewModel = this;
		// The updated model is registered for disposal along with this view model.
		RegisterDisposable(updatedModel);
		// Members are set up again from the updated model using a SourceContext for that model.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		// The previous and updated models are passed to the base patch step so bindable properties
		// can be carried across.
		base.__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged notify)
		{
			// The subscription is added only after setup, so property changes from the new model
			// are relayed from this point on.
			notify.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}

		// An empty property name signals that every property may have changed, prompting bindings
		// to re-read them all.
		base.RaisePropertyChanged("");
	}

	/// <inheritdoc />
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		// The model is accessed dynamically because its type is only known at run time. Each
		// member sits in its own try block, so a missing or mistyped member logs a warning and
		// leaves the others set up.
		dynamic model = updatedModel;
		try
		{
			// The trace message is written only when Trace is enabled, so nothing is formatted
			// otherwise.
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
			}

			if (_isBusy is null)
			{
				// The dynamic member is cast to IFeed<bool>. If the model lacks IsBusy or it has
				// another type, the exception is caught below and only a warning is logged.
				_isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsBusy", (global::Uno.Extensions.Reactive.IFeed<bool>)(model.IsBusy) ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			// The exception is swallowed after this warning, so the member keeps its previous
			// value, or stays null if it was never set.
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
			}
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CurrentPage' from the updated model.");
			}

			if (_currentPage is null)
			{
				_currentPage = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("CurrentPage", (global::Uno.Extensions.Reactive.IFeed<uint>)(model.CurrentPage) ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CurrentPage' from the updated model, this member is unlikely to work properly.");
			}
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PageSize' from the updated model.");
			}

			if (_pageSize is null)
			{
				_pageSize = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("PageSize", (global::Uno.Extensions.Reactive.IFeed<uint>)(model.PageSize) ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PageSize' from the updated model, this member is unlikely to work properly.");
			}
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'TotalCount' from the updated model.");
			}

			if (_totalCount is null)
			{
				_totalCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("TotalCount", (global::Uno.Extensions.Reactive.IFeed<uint>)(model.TotalCount) ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'TotalCount' from the updated model, this member is unlikely to work properly.");
			}
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Filter' from the updated model.");
			}

			// Filter is rebuilt only when null, so an existing filter view model keeps wrapping
			// the feed it was built from.
			if (Filter is null)
			{
				Filter = new global::Galtaro.Shell.Presentation.Inventory.BindableInventoryMoveListFilterViewModel(Property<InventoryMoveListFilter>("Filter", (global::Uno.Extensions.Reactive.IFeed<InventoryMoveListFilter>)(model.Filter) ?? throw new global::System.NullReferenceException("The feed field 'Filter' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Filter' from the updated model, this member is unlikely to work properly.");
			}
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'InventoryMoves' from the updated model.");
			}

			if (InventoryMoves is null)
			{
				// The cast to IFeed of ImmutableList fixes the type argument that ToListFeed
				// needs, since the dynamic member carries no static type.
				var listFeed = global::Uno.Extensions.Reactive.ListFeed.ToListFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>, Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>>)(model.InventoryMoves) ?? throw new global::System.NullReferenceException("The list feed property 'InventoryMoves' is null. Public feeds properties must be initialized in the constructor."));
				var listState = ctx.GetOrCreateListState(listFeed);
				InventoryMoves = Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>("InventoryMoves", listState);
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'InventoryMoves' from the updated model, this member is unlikely to work properly.");
			}
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'InventoryMovesState' from the updated model.");
			}

			if (InventoryMovesState is null)
			{
				var listFeed = global::Uno.Extensions.Reactive.ListFeed.ToListFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>, Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>>)(model.InventoryMovesState) ?? throw new global::System.NullReferenceException("The list feed property 'InventoryMovesState' is null. Public feeds properties must be initialized in the constructor."));
				// The list state comes from the context passed in, which is the updated model's
				// SourceContext.
				var listState = ctx.GetOrCreateListState(listFeed);
				InventoryMovesState = Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>("InventoryMovesState", listState);
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'InventoryMovesState' from the updated model, this member is unlikely to work properly.");
			}
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'RefreshAsync' from the updated model.");
			}

			// Unlike the other members, the command is rebuilt with no null check. Its lambda
			// captures the dynamic updated model, so invoking RefreshAsync always calls the newest
			// model.
			RefreshAsync = new Uno.Extensions.Reactive.Commands.AsyncCommand("RefreshAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = new Uno.Extensions.AsyncAction<object?>(async (reactive_commandParameter, reactive_ct) => { await model.RefreshAsync(); }) } }, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'RefreshAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
	}

	/// <summary>
	/// The model's property name is relayed unchanged, so a change to a model member is reported
	/// under the same name on this view model.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) => base.RaisePropertyChanged(args.PropertyName);
}
