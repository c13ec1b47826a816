/*
 * Wraps a VendorModel in a bindable view model, exposing its GeneralInfo feed, its Name and
 * AccountingId feeds and its SaveAsync method as bindable members and a command. The public
 * constructor builds the model and passes it to the protected constructor. That constructor shares
 * the model's SourceContext, creates each bindable member from the matching model feed, and
 * subscribes to the model's change notifications. When the model instance is swapped,
 * __Reactive_UpdateModel detaches the old model, attaches the new one, rebuilds members against it
 * and raises a change for every property. Model-change events from the current model are re-raised
 * on this view model under the same property name.
 */
namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    [global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.VendorModel))]
    public class VendorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected object __reactiveModel;
        /// <summary>
        /// Stays null unless the hot reload configuration includes CreateNewModel;
        /// __Reactive_GetModelArguments falls back to the base result while it is null.
        /// </summary>
        private (global::System.Type Type, string ParameterName, object? Arg)[]? __reactiveModelArgs;
        /// <summary>
        /// Backing bindable for Name, built from the model's Name feed; the Name property reads and
        /// writes only through it.
        /// </summary>
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _name { get; set; }
        /// <summary>
        /// Backing bindable for AccountingId, built from the model's AccountingId feed in the same
        /// way as _name.
        /// </summary>
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _accountingId { get; set; }
        /// <example>
        /// public VendorViewModel(
        ///     [Microsoft.Extensions.DependencyInjection.FromServices]IGaltaroClient client,
        ///     [Microsoft.Extensions.DependencyInjection.FromServices]ICurrentEntityService entityContext)
        ///     : base(new VendorModel(client, entityContext))
        /// {
        /// }
        /// </example>
        public VendorViewModel(
            global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client,
            global::Galtaro.Shell.Services.ICurrentEntityService entityContext)
            : this(new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.VendorModel(client, entityContext))
        {
            // Runs after the chained constructor has already created and wired the model, so the
            // arguments are recorded only for later model re-creation and do not affect the first
            // model.
            if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.CreateNewModel))
            {
                // Each entry pairs a parameter type and name with the instance passed in, in
                // constructor parameter order (client, then entityContext).
                __reactiveModelArgs = new (global::System.Type Type, string ParameterName, object? Arg)[]
                {
                    (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
                    (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext),
                };
            }
        }

        /// <summary>
        /// Creates a new instance from a model.
        /// </summary>
        /// <remarks>
        /// This constructor should not be used when hot reload for this model is enabled;
        /// instead, consider using the default empty-parameters constructor or one with arguments,
        /// which do not require the BindableViewModel to hold on to a reference of the model instance.
        /// </remarks>
        protected VendorViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.VendorModel model)
        {
            // The view model takes the model's SourceContext rather than a new one, so feeds and
            // the SaveAsync command below work in the same context as the model.
            var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
            global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
            // Registering the model ties its disposal to this view model's disposal.
            RegisterDisposable(model);
            this.__reactiveModel = model;
            // Back-reference from model to view model; __Reactive_UpdateModel clears it on the old
            // model and sets it on the new one.
            model.__reactiveBindableViewModel = this;
            // A missing feed is not tolerated here: a null model.GeneralInfo throws
            // NullReferenceException naming the member, so the constructor fails instead of
            // leaving the member unset.
            if (GeneralInfo is null)
            {
                const string __name = "GeneralInfo";
                var __feed = model.GeneralInfo;
                GeneralInfo = new(
                    Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto?>(
                        __name,
                        __feed ?? throw new System.NullReferenceException($"The feed field '{__name}' is null. Public feeds fields must be initialized in the constructor.")));
            }
            // Same pattern as GeneralInfo, producing a string bindable; a null model.Name throws
            // with the name "Name" in the message.
            if (_name is null)
            {
                const string __name = "Name";
                var __feed = model.Name;
                _name = new(
                    Property<string?>(
                        __name,
                        __feed ?? throw new System.NullReferenceException($"The feed property '{__name}' is null. Public feeds fields must be initialized in the constructor.")));
            }

            // Same pattern for AccountingId; a null model.AccountingId aborts construction with a
            // NullReferenceException.
            if (_accountingId is null)
            {
                const string __name = "AccountingId";
                var __feed = model.AccountingId;
                _accountingId = new(
                    Property<string?>(
                        __name,
                        __feed ?? throw new System.NullReferenceException($"The feed property '{__name}' is null. Public feeds fields must be initialized in the constructor.")));
            }
            // The command is bound to the model passed to this constructor; after a model swap it
            // is replaced by one that targets the updated model.
            SaveAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
                "SaveAsync",
                new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
                {
                    new()
                    {
                        // Enabled only for a non-null VendorCardDto; for null or any other type
                        // the command cannot run, because the type pattern already rejects null.
                        CanExecute = static (object? reactive_commandParameter) =>
                            reactive_commandParameter is global::Galtaro.Data.Dto.Entities.VendorCardDto reactive_commandParameterTyped &&
                            reactive_commandParameterTyped is { } ? true : false,
                            Execute = async (reactive_commandParameter, reactive_ct) =>
                            {
                                // The direct cast relies on CanExecute having accepted only a
                                // VendorCardDto.
                                var reactive_commandParameterTyped = (global::Galtaro.Data.Dto.Entities.VendorCardDto)reactive_commandParameter;
                                var reactive_ctokenTyped = reactive_ct;
                                // The cancellation token supplied by the command is forwarded
                                // unchanged to the model's save.
                                await model.SaveAsync(reactive_commandParameterTyped, reactive_ctokenTyped);
                            }
                    },
                },
                global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
                sourceContext);

            // Subscription happens only if the model implements INotifyPropertyChanged; otherwise
            // model changes are not relayed.
            if (model is global::System.ComponentModel.INotifyPropertyChanged inpc)
            {
                inpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
            }
        }

        /// <inheritdoc />
        protected override (global::System.Type Type, string ParameterName, object? Arg)[] __Reactive_GetModelArguments()
        {
            // Returns the recorded constructor arguments when hot reload stored them, otherwise
            // the base class's arguments.
            return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
        }

        /// <inheritdoc />
        protected sealed override void __Reactive_UpdateModel(object updatedModel)
        {
            // The field is switched first, so Model already returns the new instance while the old
            // one is being detached.
            var previousModel = __reactiveModel;
            __reactiveModel = updatedModel;
            // The old model is touched through dynamic, so a previous model without a settable
            // __reactiveBindableViewModel member fails at run time.
            if (previousModel is not null)
            {
                ((dynamic)previousModel).__reactiveBindableViewModel = null;

                if (previousModel is global::System.ComponentModel.INotifyPropertyChanged inpc)
                {
                    // Unsubscribing keeps the old model's notifications from reaching this view
                    // model after the swap.
                    inpc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
                }
            }
            ((dynamic)updatedModel).__reactiveBindableViewModel = this;
            // The cast throws InvalidCastException if the updated model is not IAsyncDisposable.
            RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
            // Members are rebuilt with the new model's own SourceContext, not the one set on this
            // view model at construction.
            __Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
            // Runs after reinitialization so that both models are available to the base class when
            // the swap completes.
            base.__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
            if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged inpc2)
            {
                inpc2.PropertyChanged += __Reactive_OnModelPropertyChanged;
            }
            // An empty property name raises PropertyChanged for the whole object, so bindings
            // re-read every member of the view model.
            base.RaisePropertyChanged("");
        }

        /// <summary>
        /// Reinitializes (bindable) members using the most up-to-date model state.
        /// </summary>
        /// <param name="updatedModel">The updated model state.</param>
        /// <param name="ctx"><see cref="global::Uno.Extensions.Reactive.Core.SourceContext"/> to use when initializing (bindable) members.</param>
        protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
        {
            // Each member is initialized in its own try block, so a failure on one only logs a
            // warning and the remaining members are still processed.
            try
            {
                if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GeneralInfo' from the updated model.");
                }
                // Already-created bindables are kept; only a member that is still null is built
                // from the updated model, read through dynamic.
                if (GeneralInfo is null)
                {
                    const string __name = "GeneralInfo";
                    GeneralInfo = new(
                        Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto?>(
                            __name,
                            ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>?)((dynamic)updatedModel).GeneralInfo) ?? throw new System.NullReferenceException($"The feed field '{__name}' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch (global::System.Exception)
            {
                if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GeneralInfo' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Name' from the updated model.");
                }
                // As with GeneralInfo, an existing _name is left in place, and a null Name feed on
                // the updated model throws inside the try and is logged.
                if (_name is null)
                {
                    const string __name = "Name";
                    _name = new(
                        Property<string?>(
                            __name,
                            ((global::Uno.Extensions.Reactive.IFeed<string>?)((dynamic)updatedModel).Name) ?? throw new System.NullReferenceException($"The feed property '{__name}' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch (global::System.Exception)
            {
                if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Name' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'AccountingId' from the updated model.");
                }
                // An existing _accountingId is kept; a new one is built only when it is null.
                if (_accountingId is null)
                {
                    const string __name = "AccountingId";
                    _accountingId = new(
                        Property<string?>(
                            __name,
                            ((global::Uno.Extensions.Reactive.IFeed<string>?)((dynamic)updatedModel).AccountingId) ?? throw new System.NullReferenceException($"The feed property '{__name}' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch (global::System.Exception)
            {
                if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'AccountingId' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SaveAsync' from the updated model.");
                }
                // Unlike the bindable members, SaveAsync is always replaced, so it targets the
                // updated model and its context.
                SaveAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
                    "SaveAsync",
                    new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
                    {
                        new()
                        {
                            CanExecute =
                                static (object? reactive_commandParameter) =>
                        reactive_commandParameter is global::Galtaro.Data.Dto.Entities.VendorCardDto reactive_commandParameterTyped &&
                        reactive_commandParameterTyped is { } ? true : false,
                            Execute = async (reactive_commandParameter, reactive_ct) =>
                            {
                                var reactive_commandParameterTyped = (global::Galtaro.Data.Dto.Entities.VendorCardDto)reactive_commandParameter;
                                var reactive_ctokenTyped = reactive_ct;
                                // The save is dispatched through dynamic on the updated model; a
                                // missing or incompatible SaveAsync fails only when the command
                                // runs.
                                await ((dynamic)updatedModel).SaveAsync(reactive_commandParameterTyped, reactive_ctokenTyped);
                            }
                        },
                    },
                global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
                ctx);
            }
            catch (global::System.Exception)
            {
                // Warnings are written only when the Warning level is enabled; otherwise the
                // failure is swallowed silently.
                if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SaveAsync' from the updated model, this member is unlikely to work properly.");
                }
            }
        }

        /// <summary>
        /// Relays every model PropertyChanged event with the same property name, including null or
        /// empty names.
        /// </summary>
        private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.RaisePropertyChanged(args.PropertyName);
        }

        /// <summary>
        /// Gets the <see cref="global::Uno.Extensions.Reactive.Bindings.Bindable{T}"/> instance of the <see ref="VendorViewModel" /> from which this instance was created.
        /// For more information on the the <see ref="VendorViewModel" />, see <see cref="Galtaro.Shell.Business.Entity.GeneralInfo.VendorModel" />.
        /// </summary>
        /// <remarks>
        /// This does not contain the model's initial (or current) state.
        /// </remarks>
#pragma warning disable CS0109 // warning CS0109: The member does not hide an inherited member; the new keyword is not required
        public new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.VendorModel Model
        {
            // Casts whatever object __reactiveModel currently holds to VendorModel.
            get => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.VendorModel)__reactiveModel;
        }
#pragma warning restore CS0109

        /// <summary>
        /// Gets the GeneralInfo.
        /// </summary>
        public global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel GeneralInfo
        {
            // Tells the trimmer to keep the public properties of
            // BindableEntityGeneralInfoDtoViewModel, which bindings reach by reflection.
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(
                global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties,
                typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel))]
            get;
            // Assigned only inside this class, either in the protected constructor or when
            // reinitializing for an updated model.
            private set;
        }
        /// <summary>
        /// Gets the name.
        /// </summary>
        public string? Name
        {
            // The getter calls _name directly, so it throws NullReferenceException if _name was
            // never initialized.
            get => _name.GetValue();
            set => _name.SetValue(value);
        }
        /// <summary>
        /// Gets the accounting id.
        /// </summary>
        public string? AccountingId
        {
            // Reads and writes go through _accountingId in the same way that Name goes through
            // _name.
            get => _accountingId.GetValue();
            set => _accountingId.SetValue(value);
        }

        /// <summary>
        /// Gets the SaveAsync command.
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SaveAsync { get; private set; }
    }
}
