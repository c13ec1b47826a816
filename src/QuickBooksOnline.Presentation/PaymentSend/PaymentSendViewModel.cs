/*
 * Exposes a payment-sending model to UI binding by wrapping its feeds, list feeds and async
 * methods as bindable properties, bindable lists and commands. The public constructor builds the
 * model from four services and passes it to the protected constructor. The protected constructor
 * does all the wiring: the model and this view model share one source context, and the model links
 * back to this instance. When hot reload instance creation is enabled, the constructor arguments
 * are recorded so __Reactive_GetModelArguments can return them. __Reactive_UpdateModel swaps in a
 * replacement model, moves the back-link, disposal registration and change subscription to it,
 * then notifies every binding.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Core;

namespace QuickBooksOnline.Presentation.PaymentSend;

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006", Justification = "Generated")]
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof (PaymentSendModel))]
public partial class PaymentSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the model currently backing this view model. It is set in the protected constructor
	/// and replaced in __Reactive_UpdateModel. It is typed as object, so the swap code reaches the
	/// model's members through dynamic and casts rather than through PaymentSendModel.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;


	/// <summary>
	/// Stays null unless the public constructor ran with the hot reload CreateInstance flag set.
	/// While null, __Reactive_GetModelArguments falls back to the base implementation.
	/// </summary>
	private (global::System.Type type, string? name, object? instance)[]? __reactiveModelArgs;

	/// <summary>
	/// These backing fields are null until the protected constructor assigns them. The public
	/// getters use the null-forgiving operator, so reading them earlier yields null despite the
	/// non-nullable type.
	/// </summary>
	private global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow>? _customerRows;
	private global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>? _paymentRows;
	private global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>? _filteredPaymentRows;
	private global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>? _pagedFilteredPaymentRows;

	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow> CustomerRows
	{
		// Returning null before assignment is what lets the constructor's "this.CustomerRows is
		// null" check decide whether to build the list. A non-null value makes that block skip.
		get => _customerRows!;
		private set => _customerRows = value;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow> PaymentRows
	{
		get => _paymentRows!;
		private set => _paymentRows = value;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow> FilteredPaymentRows
	{
		get => _filteredPaymentRows!;
		private set => _filteredPaymentRows = value;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow> PagedFilteredPaymentRows
	{
		get => _pagedFilteredPaymentRows!;
		private set => _pagedFilteredPaymentRows = value;
	}

	/// <summary>
	/// Each bindable is declared default! and assigned once in the protected constructor, guarded
	/// by an "is null" check. A value already present is kept rather than replaced.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasActiveCompany { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _notConnected { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string?> _errorMessage { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string?> _paymentSearchText { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter> _paymentRowFilter { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _paymentCurrentPage { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _paymentPageSize { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _filteredPaymentCount { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _customerCount { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _candidateCount { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasCustomers { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string?> _customersTabLabel { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string?> _paymentsTabLabel { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isResolvingCustomers { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isSending { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasLoaded { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showBadge { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string?> _lastSendSummary { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Guid?> _currentJobId { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _loadTake { get; set; } = default!;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _sendCompleted { get; set; } = default!;

	/// <summary>
	/// Chaining to the protected constructor means every bindable and command already exists before
	/// this body runs. The body only records hot reload arguments.
	/// </summary>
	public PaymentSendViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Microsoft.Extensions.Logging.ILogger<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendModel> logger, global::Galtaro.Shell.Services.Hub.IAppInstanceContext appInstance, global::QuickBooksOnline.Presentation.IQboCompanyContext companyContext)
		:this(new global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendModel(client, logger, appInstance, companyContext)
		)
	{
		// EffectiveHotReload is a flags value, so the bitwise AND isolates the CreateInstance bit.
		// For example, with only other bits set the result equals default, and __reactiveModelArgs
		// stays null.
		if((FeedConfiguration.EffectiveHotReload & HotReloadSupport.CreateInstance) != default)
		{
			// Each argument is recorded as type, parameter name and instance, in the same order as
			// the model constructor's parameters. This is the array that
			// __Reactive_GetModelArguments returns.
			var reactive_hot_args = new(global::System.Type type, string? name, object? instance)[]{(typeof (global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),(typeof (global::Microsoft.Extensions.Logging.ILogger<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendModel>), "logger", logger),(typeof (global::Galtaro.Shell.Services.Hub.IAppInstanceContext), "appInstance", appInstance),(typeof (global::QuickBooksOnline.Presentation.IQboCompanyContext), "companyContext", companyContext)};
			__reactiveModelArgs = reactive_hot_args ?? global::System.Array.Empty<(global::System.Type type, string? name, object? instance)>();
		}
	}

	/// <summary>
	/// Constructor used to handle update of component after an Hot Reload request.
	/// </summary>
	protected PaymentSendViewModel(PaymentSendModel model)
	{
		// GetOrCreate returns the model's source context, creating one if needed, and Set attaches
		// that same context to this view model. The list states and commands below are created
		// against reactive_context, so they run in the same context as the model's feeds.
		var reactive_context = SourceContext.GetOrCreate(model);
		SourceContext.Set(this, reactive_context);

		// Registering the model ties its disposal to this view model. The next two lines form a
		// two-way link that __Reactive_UpdateModel later moves to a replacement model.
		RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;


		// Each Property call is keyed by the string name of the matching public property, and that
		// name must match for change notifications to reach the right binding. The null-coalescing
		// throw surfaces a feed the model left null as a NullReferenceException naming that feed,
		// at construction time.
		if(this._hasActiveCompany is null)this._hasActiveCompany = new Bindable<bool>(Property<bool>("HasActiveCompany", model.HasActiveCompany ?? throw new global::System.NullReferenceException("The feed property 'HasActiveCompany' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._isBusy is null)this._isBusy = new Bindable<bool>(Property<bool>("IsBusy", model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._notConnected is null)this._notConnected = new Bindable<bool>(Property<bool>("NotConnected", model.NotConnected ?? throw new global::System.NullReferenceException("The feed property 'NotConnected' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._errorMessage is null)this._errorMessage = new Bindable<string?>(Property<string?>("ErrorMessage", model.ErrorMessage ?? throw new global::System.NullReferenceException("The feed property 'ErrorMessage' is null. Public feeds fields must be initialized in the constructor.")));
		// List feeds take three steps. The model's feed of ImmutableList is converted to an
		// IListFeed of rows, and a list state is obtained from the shared context. That state is
		// then wrapped as a bindable list named after the property. Because GetOrCreateListState
		// is keyed by the feed, a repeated call for the same feed reuses its state.
		if(this.CustomerRows is null)
		{
			var reactive_listFeed = global::Uno.Extensions.Reactive.ListFeed.ToListFeed<global::System.Collections.Immutable.ImmutableList<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow>, global::QuickBooksOnline.Presentation.Shared.QboCustomerRow>(model.CustomerRows ?? throw new global::System.NullReferenceException("The list feed property 'CustomerRows' is null. Public feeds properties must be initialized in the constructor.")); 
			var reactive_listState = reactive_context.GetOrCreateListState<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow>(reactive_listFeed);
			CustomerRows = BindableHelper.CreateBindableList<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow>(
				nameof(CustomerRows),
				reactive_listState);
		}
		
		// Same three-step list wiring as CustomerRows, applied to the model's PaymentRows feed.
		if(this.PaymentRows is null)
		{
			var reactive_listFeed = global::Uno.Extensions.Reactive.ListFeed.ToListFeed<global::System.Collections.Immutable.ImmutableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>, global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(model.PaymentRows ?? throw new global::System.NullReferenceException("The list feed property 'PaymentRows' is null. Public feeds properties must be initialized in the constructor.")); 
			var reactive_listState = reactive_context.GetOrCreateListState<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(reactive_listFeed);
			PaymentRows = BindableHelper.CreateBindableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(
				nameof(PaymentRows),
				reactive_listState);
		}
		
		if(this._paymentSearchText is null)this._paymentSearchText = new Bindable<string?>(Property<string?>("PaymentSearchText", model.PaymentSearchText ?? throw new global::System.NullReferenceException("The feed property 'PaymentSearchText' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._paymentRowFilter is null)this._paymentRowFilter = new Bindable<global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter>(Property<global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter>("PaymentRowFilter", model.PaymentRowFilter ?? throw new global::System.NullReferenceException("The feed property 'PaymentRowFilter' is null. Public feeds fields must be initialized in the constructor.")));
		// Same list wiring, applied to the model's FilteredPaymentRows feed.
		if(this.FilteredPaymentRows is null)
		{
			var reactive_listFeed = global::Uno.Extensions.Reactive.ListFeed.ToListFeed<global::System.Collections.Immutable.ImmutableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>, global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(model.FilteredPaymentRows ?? throw new global::System.NullReferenceException("The list feed property 'FilteredPaymentRows' is null. Public feeds properties must be initialized in the constructor.")); 
			var reactive_listState = reactive_context.GetOrCreateListState<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(reactive_listFeed);
			FilteredPaymentRows = BindableHelper.CreateBindableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(
				nameof(FilteredPaymentRows),
				reactive_listState);
		}
		
		// Page number, page size and filtered count are uint bindables, so a value bound from the
		// UI can never be negative.
		if(this._paymentCurrentPage is null)this._paymentCurrentPage = new Bindable<uint>(Property<uint>("PaymentCurrentPage", model.PaymentCurrentPage ?? throw new global::System.NullReferenceException("The feed property 'PaymentCurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._paymentPageSize is null)this._paymentPageSize = new Bindable<uint>(Property<uint>("PaymentPageSize", model.PaymentPageSize ?? throw new global::System.NullReferenceException("The feed property 'PaymentPageSize' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._filteredPaymentCount is null)this._filteredPaymentCount = new Bindable<uint>(Property<uint>("FilteredPaymentCount", model.FilteredPaymentCount ?? throw new global::System.NullReferenceException("The feed property 'FilteredPaymentCount' is null. Public feeds fields must be initialized in the constructor.")));
		// Same list wiring, applied to the model's PagedFilteredPaymentRows feed.
		if(this.PagedFilteredPaymentRows is null)
		{
			var reactive_listFeed = global::Uno.Extensions.Reactive.ListFeed.ToListFeed<global::System.Collections.Immutable.ImmutableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>, global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(model.PagedFilteredPaymentRows ?? throw new global::System.NullReferenceException("The list feed property 'PagedFilteredPaymentRows' is null. Public feeds properties must be initialized in the constructor.")); 
			var reactive_listState = reactive_context.GetOrCreateListState<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(reactive_listFeed);
			PagedFilteredPaymentRows = BindableHelper.CreateBindableList<global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow>(
				nameof(PagedFilteredPaymentRows),
				reactive_listState);
		}
		
		if(this._customerCount is null)this._customerCount = new Bindable<int>(Property<int>("CustomerCount", model.CustomerCount ?? throw new global::System.NullReferenceException("The feed property 'CustomerCount' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._candidateCount is null)this._candidateCount = new Bindable<int>(Property<int>("CandidateCount", model.CandidateCount ?? throw new global::System.NullReferenceException("The feed property 'CandidateCount' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._hasCustomers is null)this._hasCustomers = new Bindable<bool>(Property<bool>("HasCustomers", model.HasCustomers ?? throw new global::System.NullReferenceException("The feed property 'HasCustomers' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._customersTabLabel is null)this._customersTabLabel = new Bindable<string?>(Property<string?>("CustomersTabLabel", model.CustomersTabLabel ?? throw new global::System.NullReferenceException("The feed property 'CustomersTabLabel' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._paymentsTabLabel is null)this._paymentsTabLabel = new Bindable<string?>(Property<string?>("PaymentsTabLabel", model.PaymentsTabLabel ?? throw new global::System.NullReferenceException("The feed property 'PaymentsTabLabel' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._isResolvingCustomers is null)this._isResolvingCustomers = new Bindable<bool>(Property<bool>("IsResolvingCustomers", model.IsResolvingCustomers ?? throw new global::System.NullReferenceException("The feed property 'IsResolvingCustomers' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._isSending is null)this._isSending = new Bindable<bool>(Property<bool>("IsSending", model.IsSending ?? throw new global::System.NullReferenceException("The feed property 'IsSending' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._hasLoaded is null)this._hasLoaded = new Bindable<bool>(Property<bool>("HasLoaded", model.HasLoaded ?? throw new global::System.NullReferenceException("The feed property 'HasLoaded' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._showBadge is null)this._showBadge = new Bindable<bool>(Property<bool>("ShowBadge", model.ShowBadge ?? throw new global::System.NullReferenceException("The feed property 'ShowBadge' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._lastSendSummary is null)this._lastSendSummary = new Bindable<string?>(Property<string?>("LastSendSummary", model.LastSendSummary ?? throw new global::System.NullReferenceException("The feed property 'LastSendSummary' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._currentJobId is null)this._currentJobId = new Bindable<global::System.Guid?>(Property<global::System.Guid?>("CurrentJobId", model.CurrentJobId ?? throw new global::System.NullReferenceException("The feed property 'CurrentJobId' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._loadTake is null)this._loadTake = new Bindable<int>(Property<int>("LoadTake", model.LoadTake ?? throw new global::System.NullReferenceException("The feed property 'LoadTake' is null. Public feeds fields must be initialized in the constructor.")));
		if(this._sendCompleted is null)this._sendCompleted = new Bindable<bool>(Property<bool>("SendCompleted", model.SendCompleted ?? throw new global::System.NullReferenceException("The feed property 'SendCompleted' is null. Public feeds fields must be initialized in the constructor.")));
			
        // Each command wraps one model method and forwards the command's cancellation token to it.
        // Failures go to the library's DefaultErrorHandler. Each command is created against
        // reactive_context, the context shared with the model.
        SetLoadTakeAsync = new AsyncCommand(nameof(SetLoadTakeAsync), new CommandConfig[]
        {
            new CommandConfig
            {
                // The command can execute only when the parameter is a boxed int, so the cast in
                // Execute only sees an int. A string such as "50" or a null parameter fails this
                // check and leaves the command disabled.
                CanExecute = reactive_commandParameter => reactive_commandParameter is int,
                Execute = async (reactive_commandParameter, reactive_ct) => await model.SetLoadTakeAsync((int)reactive_commandParameter!, reactive_ct),
            },
        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, reactive_context);
        // This command and the parameterless ones after it declare no CanExecute, and their
        // Execute ignores the command parameter entirely.
        LoadNextBatchAsync = new AsyncCommand(nameof(LoadNextBatchAsync), new CommandConfig[]
        {
            new CommandConfig
            {
                Execute = async (reactive_commandParameter, reactive_ct) => await model.LoadNextBatchAsync(reactive_ct),
            },
        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, reactive_context);
        RefreshAsync = new AsyncCommand(nameof(RefreshAsync), new CommandConfig[]
        {
            new CommandConfig
            {
                Execute = async (reactive_commandParameter, reactive_ct) => await model.RefreshAsync(reactive_ct),
            },
        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, reactive_context);
        ShowNotConnectedAsync = new AsyncCommand(nameof(ShowNotConnectedAsync), new CommandConfig[]
        {
            new CommandConfig
            {
                Execute = async (reactive_commandParameter, reactive_ct) => await model.ShowNotConnectedAsync(reactive_ct),
            },
        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, reactive_context);
        ResetAsync = new AsyncCommand(nameof(ResetAsync), new CommandConfig[]
        {
            new CommandConfig
            {
                Execute = async (reactive_commandParameter, reactive_ct) => await model.ResetAsync(reactive_ct),
            },
        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, reactive_context);
        ResolveCustomersAsync = new AsyncCommand(nameof(ResolveCustomersAsync), new CommandConfig[]
        {
            new CommandConfig
            {
                Execute = async (reactive_commandParameter, reactive_ct) => await model.ResolveCustomersAsync(reactive_ct),
            },
        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, reactive_context);
        SendOnePaymentRowAsync = new AsyncCommand(nameof(SendOnePaymentRowAsync), new CommandConfig[]
        {
            new CommandConfig
            {
                // Any PaymentSendPaymentRow instance, including a derived type, passes this check.
                // Null or any other object keeps the command disabled, so the cast below never
                // sees them.
                CanExecute = reactive_commandParameter => reactive_commandParameter is PaymentSendPaymentRow,
                Execute = async (reactive_commandParameter, reactive_ct) => await model.SendOnePaymentRowAsync((PaymentSendPaymentRow)reactive_commandParameter!, reactive_ct),
            },
        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, reactive_context);
        SendPaymentsAsync = new AsyncCommand(nameof(SendPaymentsAsync), new CommandConfig[]
        {
            new CommandConfig
            {
                Execute = async (reactive_commandParameter, reactive_ct) => await model.SendPaymentsAsync(reactive_ct),
            },
        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, reactive_context);
		// The subscription is made only when the model implements INotifyPropertyChanged.
		// __Reactive_UpdateModel removes it from the old model and adds it to the replacement, so
		// exactly one model feeds the handler at a time.
		if (model is INotifyPropertyChanged notifier) notifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
	}


	/// <inheritdoc />
	protected override (global::System.Type type, string? name, object? instance)[] __Reactive_GetModelArguments() 
		=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

	/// <inheritdoc />
	protected override sealed void __Reactive_UpdateModel(object updatedModel)
	{
		
		// The field is updated before the old model is detached, so __reactiveModel already points
		// at the replacement during the remaining steps.
		var oldModel = __reactiveModel;
		__reactiveModel = updatedModel;
		if(oldModel is not null)
		{
			((dynamic)oldModel).__reactiveBindableViewModel = null;
			// Without this removal, the old model would keep raising events into this view model
			// and would keep a reference to it through the event delegate.
			if (oldModel is INotifyPropertyChanged notifier) notifier.PropertyChanged -= __Reactive_OnModelPropertyChanged;
		}
		((dynamic)updatedModel).__reactiveBindableViewModel = this;

		// The cast throws InvalidCastException if the replacement model does not implement
		// IAsyncDisposable. The old model's registration is not removed here.
		RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
		// Bindables are first re-initialized against the new model's own source context, and only
		// then patched using both the old and new models.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(oldModel, updatedModel);
		
		// This resubscribes under the same condition as the constructor, so the handler tracks the
		// replacement model's property changes.
		if (updatedModel is INotifyPropertyChanged hotReloadNotifier)
		{
			hotReloadNotifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}

		// An empty property name in PropertyChanged is the standard signal that all properties may
		// have changed, so every binding re-reads its value after the swap.
		RaisePropertyChanged("");
	}
}
