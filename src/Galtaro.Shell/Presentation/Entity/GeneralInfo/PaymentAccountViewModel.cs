/*
 * Exposes PaymentAccountModel to data binding by wrapping each of its feeds in a Bindable that is
 * surfaced as a plain property, and by turning its upsert and delete methods into async commands.
 * The public constructor builds the model from a client and an entity context. It shares the
 * model's SourceContext, registers the model for disposal and forwards the model's PropertyChanged
 * events. When the model is replaced, __Reactive_UpdateModel detaches the old model and attaches
 * the new one, fills any missing bindables, rebuilds both commands against the new model, and then
 * raises a change notification. Setting the default account skips the commands and calls the
 * current Model directly.
 */
namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;
/// <summary>
/// The two attributes mark the class as the bindable face of PaymentAccountModel; beyond wiring
/// that model's feeds and methods to binding-friendly members, the class adds no logic.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(PaymentAccountModel))]
public class PaymentAccountViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the model currently in use. It starts as the constructor's model and is replaced by
	/// __Reactive_UpdateModel, so read it through Model rather than caching it. It is hidden from
	/// editor completion, not from code.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;
	/// <summary>
	/// Constructor arguments stored as (type, parameter name, value) triples. The field stays null
	/// unless the hot-reload setting checked in the public constructor asks for them, and
	/// __Reactive_GetModelArguments falls back to the base result while it is null.
	/// </summary>
	private (global::System.Type type, string name, object arg)[] __reactiveModelArgs;
	/// <summary>
	/// Backing Bindable for IsBusy. Like the other private Bindable fields, it is created from the
	/// model feed of the same name and is read or written only through its public property.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set ; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isEnabled { get; set ; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _updatingRow { get; set ; }
	/// <summary>
	/// Exposed as a Bindable DTO view model rather than a scalar, so a view can bind to members of
	/// CurrentEntityDto one by one; it is created from the model's CurrentEntity feed.
	/// </summary>
	public global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel CurrentEntity
	{
		// Keeps the public properties of the wrapper type from being removed by trimming, because
		// they are only reached dynamically.
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel))]
		get;
		// The private setter is used once in the constructor, and again during a model update only
		// if the value is null.
		private set;
	}
	/// <summary>
	/// Follows the same pattern as CurrentEntity, over the model's GeneralInfo feed of
	/// EntityGeneralInfoDto.
	/// </summary>
	public global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel GeneralInfo
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel))]
		get;
		private set;
	}
	/// <summary>
	/// Paging state. Current page, page size and total count are unsigned, so none of them can hold
	/// a negative value.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _currentPage { get; set ; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _pageSize { get; set ; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _totalCount { get; set ; }
	/// <summary>
	/// The list of CustomerPaymentAccountVM rows taken from the model's
	/// PagedCustomerPaymentAccounts feed.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Models.Entity.CustomerPaymentAccountVM>> _pagedCustomerPaymentAccounts { get; set ; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasDefault { get; set ; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _paymentAccountsSeeder { get; set ; }
	/// <summary>
	/// Both commands have a private setter because __Reactive_BindableInitializeForUpdatedModel
	/// replaces them unconditionally, so bindings must read them again after a model update.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand UpsertPaymentAccountAsync { get; private set; }
	public global::Uno.Extensions.Reactive.IAsyncCommand DeletePaymentAccountAsync { get; private set; }

	/// <inheritdoc cref="PaymentAccountViewModel(PaymentAccountModel)"/>
	public PaymentAccountViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext)
		: this(new PaymentAccountModel(client, entityContext))
	{
		// Arguments are kept only when the effective hot-reload support includes
		// PartialCreationArguments. HasFlag tests that one bit, so a setting that combines it with
		// other flags still passes.
		if ((global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload).HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.PartialCreationArguments))
		{
			// Each entry pairs the declared parameter type and name with the value passed, in
			// constructor order.
			__reactiveModelArgs = new (global::System.Type type, string name, object arg)[]{(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client), (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext)
			};
		}
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase"/> class.
	/// </summary>
	protected PaymentAccountViewModel(PaymentAccountModel model)
	{
		// Reuses the model's SourceContext, creating one if it has none, and attaches that same
		// context to this view model, so both commands below execute in the model's context.
		var reactive_sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, reactive_sourceContext);
		// The model is registered for disposal with this view model, tying the model's lifetime to
		// the view model built around it.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Back-reference on the model. __Reactive_UpdateModel clears it on the old model and sets
		// it on the new one, so only the current model points here.
		model.__reactiveBindableViewModel = this;
		// Each feed is wrapped by Property under the name of its public property. A null feed on
		// the model throws NullReferenceException here, so once the constructor returns, every
		// bindable field is non-null.
		if(_isBusy is null)
		{
			_isBusy = new (Property<bool>("IsBusy", model.IsBusy ?? throw new global::System.NullReferenceException($"The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if(_isEnabled is null)
		{
			_isEnabled = new (Property<bool>("IsEnabled", model.IsEnabled ?? throw new global::System.NullReferenceException($"The feed property 'IsEnabled' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if(_updatingRow is null)
		{
			_updatingRow = new (Property<int>("UpdatingRow", model.UpdatingRow ?? throw new global::System.NullReferenceException($"The feed property 'UpdatingRow' is null. Public feeds fields must be initialized in the constructor.")));
		}
		// CurrentEntity and GeneralInfo are built the same way, but they are stored directly in
		// public properties because their type is a DTO view model rather than a Bindable.
		if(CurrentEntity is null)
		{
			CurrentEntity = new (Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>("CurrentEntity", model.CurrentEntity ?? throw new global::System.NullReferenceException($"The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if(GeneralInfo is null)
		{
			GeneralInfo = new (Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>("GeneralInfo", model.GeneralInfo ?? throw new global::System.NullReferenceException($"The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if(_currentPage is null)
		{
			_currentPage = new (Property<uint>("CurrentPage", model.CurrentPage ?? throw new global::System.NullReferenceException($"The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if(_pageSize is null)
		{
			_pageSize = new (Property<uint>("PageSize", model.PageSize ?? throw new global::System.NullReferenceException($"The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if(_totalCount is null)
		{
			_totalCount = new (Property<uint>("TotalCount", model.TotalCount ?? throw new global::System.NullReferenceException($"The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if(_pagedCustomerPaymentAccounts is null)
		{
			// The list travels as one value: a change on the feed replaces the whole IReadOnlyList
			// seen through PagedCustomerPaymentAccounts.
			_pagedCustomerPaymentAccounts = new (Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Models.Entity.CustomerPaymentAccountVM>>("PagedCustomerPaymentAccounts", model.PagedCustomerPaymentAccounts ?? throw new global::System.NullReferenceException($"The feed property 'PagedCustomerPaymentAccounts' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if(_hasDefault is null)
		{
			_hasDefault = new (Property<bool>("HasDefault", model.HasDefault ?? throw new global::System.NullReferenceException($"The feed property 'HasDefault' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if(_paymentAccountsSeeder is null)
		{
			_paymentAccountsSeeder = new (Property<bool>("PaymentAccountsSeeder", model.PaymentAccountsSeeder ?? throw new global::System.NullReferenceException($"The feed property 'PaymentAccountsSeeder' is null. Public feeds fields must be initialized in the constructor.")));
		}
		// The upsert command awaits the model's UpsertPaymentAccountAsync with the command's
		// cancellation token; failures are routed to DefaultErrorHandler.
		UpsertPaymentAccountAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
			"UpsertPaymentAccountAsync",
			new[] {
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// A null parameter fails this type test as well, so binding the command
					// without a parameter leaves it unable to execute.
					CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.UpsertPaymentAccountAsync((global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto)reactive_commandParameter, reactive_ct),
				}
			},
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			reactive_sourceContext);
		// The delete command passes its int parameter to the model's DeletePaymentAccountAsync
		// along with the command's cancellation token.
		DeletePaymentAccountAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
			"DeletePaymentAccountAsync",
			new[] {
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// Only a boxed int passes this test. A string "5", a long 5L or a null
					// parameter all fail, so a view must supply the value already typed as int.
					CanExecute = reactive_commandParameter => reactive_commandParameter is int,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.DeletePaymentAccountAsync((int)reactive_commandParameter, reactive_ct),
				}
			},
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			reactive_sourceContext);
		// Forwarding is set up only if the model implements INotifyPropertyChanged. Each change it
		// reports is raised again here under the same name through
		// __Reactive_OnModelPropertyChanged.
		if (model is global::System.ComponentModel.INotifyPropertyChanged notifyPropertyChanged)
		{
			// Because a handler is added here, __Reactive_UpdateModel removes it from the old
			// model before it subscribes to the new one.
			notifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	/// <summary>
	/// Returns the recorded constructor arguments when they were captured, and otherwise whatever
	/// the base class supplies.
	/// </summary>
	protected override (global::System.Type type, string name, object arg)[] __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	/// <summary>
	/// Swaps in a replacement model. The old model is detached first (its back-reference is cleared
	/// and the handler removed), so its events stop reaching this view model. The notification is
	/// raised last, after fields and commands point at the new model.
	/// </summary>
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		// The previous model is captured before the field is overwritten, because it is needed
		// both for detaching and for the patch step.
		var previousModel = __reactiveModel;
		__reactiveModel = updatedModel;
		// The back-reference is cleared through dynamic, so the previous model must expose a
		// settable __reactiveBindableViewModel or a runtime binder exception is thrown. A null
		// previous model skips detaching entirely.
		if (previousModel is not null) { ((dynamic)previousModel).__reactiveBindableViewModel = null; if (previousModel is global::System.ComponentModel.INotifyPropertyChanged previousModelNotifyPropertyChanged) { previousModelNotifyPropertyChanged.PropertyChanged -= __Reactive_OnModelPropertyChanged; } }
		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		// The cast requires the updated model to implement IAsyncDisposable; otherwise
		// InvalidCastException is thrown after the back-reference has already been set.
		RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
		// Initialization receives the updated model's own SourceContext, so rebuilt commands
		// execute in that context rather than the one captured at construction.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		// Patching runs after the missing bindables are filled and receives both the old and the
		// new model.
		__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
		// Subscribing only after initialization and patching means changes raised by the new model
		// during those steps are not forwarded.
		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged notifyPropertyChanged) { notifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged; }
		// Raised after everything else is rewired, so a view that reacts to it reads values and
		// commands from the updated model.
		RaisePropertyChanged("");
	}


	/// <summary>
	/// Reads members from an updated model that is typed only as object. Each member sits in its
	/// own try/catch, so one failure, such as a missing member or a null feed, is logged as a
	/// warning while the rest still initialize. Bindable fields are created only when null, so
	/// existing ones survive, but both commands are always rebuilt.
	/// </summary>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		// dynamic lets members be read by name whatever the updated model's static type is; a
		// missing member fails at runtime and is caught below.
		dynamic model = updatedModel;
		try
		{
			// Trace and warning messages name the member, so logs show which member of the updated
			// model was reinitialized or failed.
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'IsBusy' from the updated model."); }
			if(_isBusy is null)
			{
				// The explicit IFeed<bool> cast turns the dynamic value into a typed feed so that
				// Property<bool> can be chosen; a feed of another type fails the cast and lands in
				// the catch.
				_isBusy = new (Property<bool>("IsBusy", (global::Uno.Extensions.Reactive.IFeed<bool>)model.IsBusy ?? throw new global::System.NullReferenceException($"The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			// Only a warning is logged and nothing is rethrown, so the view model keeps whatever
			// IsBusy Bindable it already had, which may still be built on the previous model's
			// feed.
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'IsEnabled' from the updated model."); }
			if(_isEnabled is null)
			{
				_isEnabled = new (Property<bool>("IsEnabled", (global::Uno.Extensions.Reactive.IFeed<bool>)model.IsEnabled ?? throw new global::System.NullReferenceException($"The feed property 'IsEnabled' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'IsEnabled' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'UpdatingRow' from the updated model."); }
			if(_updatingRow is null)
			{
				_updatingRow = new (Property<int>("UpdatingRow", (global::Uno.Extensions.Reactive.IFeed<int>)model.UpdatingRow ?? throw new global::System.NullReferenceException($"The feed property 'UpdatingRow' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'UpdatingRow' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'CurrentEntity' from the updated model."); }
			if(CurrentEntity is null)
			{
				// As in the constructor, the DTO view model properties are created only when
				// absent, so an existing CurrentEntity is kept across updates.
				CurrentEntity = new (Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>("CurrentEntity", (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>)model.CurrentEntity ?? throw new global::System.NullReferenceException($"The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'CurrentEntity' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'GeneralInfo' from the updated model."); }
			if(GeneralInfo is null)
			{
				GeneralInfo = new (Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>("GeneralInfo", (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>)model.GeneralInfo ?? throw new global::System.NullReferenceException($"The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'GeneralInfo' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'CurrentPage' from the updated model."); }
			if(_currentPage is null)
			{
				_currentPage = new (Property<uint>("CurrentPage", (global::Uno.Extensions.Reactive.IFeed<uint>)model.CurrentPage ?? throw new global::System.NullReferenceException($"The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'CurrentPage' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'PageSize' from the updated model."); }
			if(_pageSize is null)
			{
				_pageSize = new (Property<uint>("PageSize", (global::Uno.Extensions.Reactive.IFeed<uint>)model.PageSize ?? throw new global::System.NullReferenceException($"The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'PageSize' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'TotalCount' from the updated model."); }
			if(_totalCount is null)
			{
				_totalCount = new (Property<uint>("TotalCount", (global::Uno.Extensions.Reactive.IFeed<uint>)model.TotalCount ?? throw new global::System.NullReferenceException($"The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'TotalCount' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'PagedCustomerPaymentAccounts' from the updated model."); }
			if(_pagedCustomerPaymentAccounts is null)
			{
				// The cast requires the updated model's feed to carry exactly IReadOnlyList of
				// CustomerPaymentAccountVM.
				_pagedCustomerPaymentAccounts = new (Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Models.Entity.CustomerPaymentAccountVM>>("PagedCustomerPaymentAccounts", (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Models.Entity.CustomerPaymentAccountVM>>)model.PagedCustomerPaymentAccounts ?? throw new global::System.NullReferenceException($"The feed property 'PagedCustomerPaymentAccounts' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'PagedCustomerPaymentAccounts' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'HasDefault' from the updated model."); }
			if(_hasDefault is null)
			{
				_hasDefault = new (Property<bool>("HasDefault", (global::Uno.Extensions.Reactive.IFeed<bool>)model.HasDefault ?? throw new global::System.NullReferenceException($"The feed property 'HasDefault' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'HasDefault' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'PaymentAccountsSeeder' from the updated model."); }
			if(_paymentAccountsSeeder is null)
			{
				_paymentAccountsSeeder = new (Property<bool>("PaymentAccountsSeeder", (global::Uno.Extensions.Reactive.IFeed<bool>)model.PaymentAccountsSeeder ?? throw new global::System.NullReferenceException($"The feed property 'PaymentAccountsSeeder' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'PaymentAccountsSeeder' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'UpsertPaymentAccountAsync' from the updated model."); }
			// Unlike the bindable fields, this command is rebuilt on every update with the updated
			// model's context, and its Execute lambda captures the dynamic model, so later
			// invocations reach the new model.
			UpsertPaymentAccountAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				"UpsertPaymentAccountAsync",
				new[] {
					new global::Uno.Extensions.Reactive.Commands.CommandConfig
					{
						// The parameter check is the same as in the constructor. The model call is
						// dispatched dynamically, so the updated model needs an
						// UpsertPaymentAccountAsync that accepts the DTO and a token, and this is
						// checked only when the command runs.
						CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto,
						Execute = async (reactive_commandParameter, reactive_ct) => await model.UpsertPaymentAccountAsync((global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto)reactive_commandParameter, reactive_ct),
					}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'UpsertPaymentAccountAsync' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			// This block only logs, because SetDefaultPaymentAccountAsync is a method that reads
			// Model on each call and so follows the updated model without being rebuilt.
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'SetDefaultPaymentAccountAsync' from the updated model."); }
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'SetDefaultPaymentAccountAsync' from the updated model, this member is unlikely to work properly."); }
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'DeletePaymentAccountAsync' from the updated model."); }
			// Rebuilt the same way as the upsert command, with the int-only parameter check.
			DeletePaymentAccountAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				"DeletePaymentAccountAsync",
				new[] {
					new global::Uno.Extensions.Reactive.Commands.CommandConfig
					{
						CanExecute = reactive_commandParameter => reactive_commandParameter is int,
						Execute = async (reactive_commandParameter, reactive_ct) => await model.DeletePaymentAccountAsync((int)reactive_commandParameter, reactive_ct),
					}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'DeletePaymentAccountAsync' from the updated model, this member is unlikely to work properly."); }
		}

	}

	/// <summary>
	/// Raises each model property change again on this view model under the same name; the model's
	/// PropertyName is passed through unchanged, including null.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) => RaisePropertyChanged(args.PropertyName);

	/// <summary>
	/// Casts the current model on every read. If a model update installed an object that is not a
	/// PaymentAccountModel, this cast throws InvalidCastException.
	/// </summary>
	public PaymentAccountModel Model => (PaymentAccountModel)__reactiveModel;
	/// <summary>
	/// Nothing is stored here: the getter and setter delegate to the Bindable field, which holds
	/// the value.
	/// </summary>
	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}
	public bool IsEnabled
	{
		get => _isEnabled.GetValue();
		set => _isEnabled.SetValue(value);
	}
	public int UpdatingRow
	{
		get => _updatingRow.GetValue();
		set => _updatingRow.SetValue(value);
	}
	/// <summary>
	/// Paging values delegate the same way; as uint they range from 0 to 4294967295.
	/// </summary>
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
	public uint TotalCount
	{
		get => _totalCount.GetValue();
		set => _totalCount.SetValue(value);
	}
	/// <summary>
	/// The list is replaced as a whole through this setter; changing items inside it does not go
	/// through the Bindable.
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Models.Entity.CustomerPaymentAccountVM> PagedCustomerPaymentAccounts
	{
		get => _pagedCustomerPaymentAccounts.GetValue();
		set => _pagedCustomerPaymentAccounts.SetValue(value);
	}
	public bool HasDefault
	{
		get => _hasDefault.GetValue();
		set => _hasDefault.SetValue(value);
	}
	public bool PaymentAccountsSeeder
	{
		get => _paymentAccountsSeeder.GetValue();
		set => _paymentAccountsSeeder.SetValue(value);
	}
	/// <summary>
	/// Forwarded straight to Model instead of being wrapped in an IAsyncCommand. It therefore has
	/// no CanExecute check, its errors reach the caller rather than DefaultErrorHandler, and it
	/// always targets the current model. The ct parameter defaults to none.
	/// </summary>
	public global::System.Threading.Tasks.ValueTask SetDefaultPaymentAccountAsync(global::Galtaro.Shell.Models.Entity.CustomerPaymentAccountVM row, bool isChecked, global::System.Threading.CancellationToken ct = default) => Model.SetDefaultPaymentAccountAsync(row, isChecked, ct);
}
