/*
 * Exposes EntityTimelineModel to XAML bindings. The constructor builds or receives the model,
 * attaches the model's source context to itself, and wraps each of eleven model states in a
 * Bindable field. Each field backs a property that reads and writes through to that state. Two
 * async commands forward to the model's RefreshAsync and ClearSelectionAsync within that same
 * context. The model is registered as a disposable of the view model, so releasing the view model
 * also runs the model's DisposeAsync, which disposes the shared source context. The last three
 * properties read the model directly and raise no change notifications of their own.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Entity.Timeline;

#nullable enable
/// <summary>
/// Bindable view model of <see cref="EntityTimelineModel"/>, in the shape of the MVUX-generated view models of
/// this project (no generator output exists for this model): one bindable property per public
/// feed or state of the model, and one command per public method the views bind.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(EntityTimelineModel))]
public class EntityTimelineViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Hidden from code completion. It holds the model as object, and Model casts it back.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _currentPage;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _pageSize;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Immutable.ImmutableHashSet<string>> _activeCategoryKeys;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _sortDescending;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _searchText;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _totalCount;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isEmpty;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.Events.EventInformationDto?> _selectedEvent;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto?> _selectedMessage;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto>> _timelineItems;

	/// <summary>
	/// Constructor for dependency injection: it builds the model from the client, the
	/// current-entity service, every registered category provider and the UI preferences, then
	/// hands it to the protected constructor.
	/// </summary>
	public EntityTimelineViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext, global::System.Collections.Generic.IEnumerable<global::Galtaro.Shell.Presentation.Entity.Timeline.Providers.ITimelineCategoryProvider> providers, global::Galtaro.Shell.Services.LocalStorage.IUiPreferenceService uiPrefs)
		: this(new EntityTimelineModel(client, entityContext, providers, uiPrefs))
	{
	}

	protected EntityTimelineViewModel(EntityTimelineModel model)
	{
		// The view model shares the model's source context, so its feeds and commands run in one
		// context and are released together.
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		// Attaches the model's context to the view model before any bindable property or command
		// is created below.
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		// Ties the model's lifetime to the view model, so disposing the view model disposes the
		// model and, through the model's DisposeAsync, the shared context.
		RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		// Each Property call wraps one model state under the name the view binds to. A null state
		// means the model did not create it in its constructor, so construction stops with a named
		// NullReferenceException instead of failing later inside a binding.
		_isBusy = new(Property<bool>("IsBusy", model.IsBusy ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		_currentPage = new(Property<uint>("CurrentPage", model.CurrentPage ?? throw new NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
		_pageSize = new(Property<uint>("PageSize", model.PageSize ?? throw new NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
		_activeCategoryKeys = new(Property<global::System.Collections.Immutable.ImmutableHashSet<string>>("ActiveCategoryKeys", model.ActiveCategoryKeys ?? throw new NullReferenceException("The feed property 'ActiveCategoryKeys' is null. Public feeds fields must be initialized in the constructor.")));
		_sortDescending = new(Property<bool>("SortDescending", model.SortDescending ?? throw new NullReferenceException("The feed property 'SortDescending' is null. Public feeds fields must be initialized in the constructor.")));
		_searchText = new(Property<string>("SearchText", model.SearchText ?? throw new NullReferenceException("The feed property 'SearchText' is null. Public feeds fields must be initialized in the constructor.")));
		_totalCount = new(Property<uint>("TotalCount", model.TotalCount ?? throw new NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
		_isEmpty = new(Property<bool>("IsEmpty", model.IsEmpty ?? throw new NullReferenceException("The feed property 'IsEmpty' is null. Public feeds fields must be initialized in the constructor.")));
		_selectedEvent = new(Property<global::Galtaro.Data.Dto.Events.EventInformationDto?>("SelectedEvent", model.SelectedEvent ?? throw new NullReferenceException("The feed property 'SelectedEvent' is null. Public feeds fields must be initialized in the constructor.")));
		_selectedMessage = new(Property<global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto?>("SelectedMessage", model.SelectedMessage ?? throw new NullReferenceException("The feed property 'SelectedMessage' is null. Public feeds fields must be initialized in the constructor.")));
		_timelineItems = new(Property<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto>>("TimelineItems", model.TimelineItems ?? throw new NullReferenceException("The feed property 'TimelineItems' is null. Public feeds fields must be initialized in the constructor.")));

		// Ignores the command parameter. It passes the command's cancellation token to the model,
		// sends failures to the library's default error handler, and runs in the shared source
		// context.
		Refresh = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("Refresh", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					await model.RefreshAsync(reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);

		// Built the same way as Refresh, but forwards to ClearSelectionAsync.
		ClearSelection = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearSelection", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					await model.ClearSelectionAsync(reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
	}

	/// <summary>
	/// The cast cannot fail for instances built by these constructors, because the protected
	/// constructor always stores an EntityTimelineModel there.
	/// </summary>
	public EntityTimelineModel Model => (EntityTimelineModel)__reactiveModel!;

	public global::Uno.Extensions.Reactive.IAsyncCommand Refresh { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ClearSelection { get; private set; }

	/// <summary>
	/// Like the other state-backed properties below, the getter returns the Bindable's current
	/// value and the setter pushes the new value back into the model's state.
	/// </summary>
	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	public uint CurrentPage
	{
		get => _currentPage.GetValue();
		set => _currentPage.SetValue(value);
	}

	public uint PageSize
	{
		get => _pageSize.GetValue();
		set => _pageSize.SetValue(value);
	}

	public global::System.Collections.Immutable.ImmutableHashSet<string> ActiveCategoryKeys
	{
		get => _activeCategoryKeys.GetValue();
		set => _activeCategoryKeys.SetValue(value);
	}

	public bool SortDescending
	{
		get => _sortDescending.GetValue();
		set => _sortDescending.SetValue(value);
	}

	public string SearchText
	{
		get => _searchText.GetValue();
		set => _searchText.SetValue(value);
	}

	public uint TotalCount
	{
		get => _totalCount.GetValue();
		set => _totalCount.SetValue(value);
	}

	public bool IsEmpty
	{
		get => _isEmpty.GetValue();
		set => _isEmpty.SetValue(value);
	}

	public global::Galtaro.Data.Dto.Events.EventInformationDto? SelectedEvent
	{
		get => _selectedEvent.GetValue();
		set => _selectedEvent.SetValue(value);
	}

	public global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto? SelectedMessage
	{
		get => _selectedMessage.GetValue();
		set => _selectedMessage.SetValue(value);
	}

	public global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto> TimelineItems
	{
		get => _timelineItems.GetValue();
		set => _timelineItems.SetValue(value);
	}

	/// <summary>
	/// Read from the model on every access. Unlike the properties above, it has no Bindable behind
	/// it, so a later change on the model does not notify bindings.
	/// </summary>
	public global::System.Collections.Immutable.IImmutableList<global::Galtaro.Shell.Presentation.Entity.Timeline.Providers.ITimelineCategoryProvider> Providers => Model.Providers;

	public global::System.Collections.Immutable.IImmutableSet<string> InitialActiveCategoryKeys => Model.InitialActiveCategoryKeys;

	/// <summary>
	/// Lets the view show the model's starting sort order before the SortDescending state has
	/// produced a value.
	/// </summary>
	public bool InitialSortDescending => Model.InitialSortDescending;
}
