/*
 * Wraps an EventPlanModel so a XAML view can bind to it. Each feed the model exposes becomes a
 * bindable property: the busy flag, current entity, general info, the full and paged event plan
 * lists, the paging numbers and a seeding flag. The model's upsert and delete methods become async
 * commands. The public constructor builds the model from three services and hands it to the
 * protected constructor, which shares the model's source context with this view model, wraps every
 * feed and forwards the model's own property-change events. When the model instance is replaced at
 * run time, __Reactive_UpdateModel moves the back-reference and event subscription to the new
 * instance, rebuilds the commands against it and then notifies bindings; the __reactiveModel field
 * is the state all these paths share.
 */
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
    /// <summary>
    /// The Bindable attribute names EventPlanModel as the model type this view model wraps;
    /// Property, RegisterDisposable and RaisePropertyChanged, called throughout, come from the base
    /// class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    [global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.EventPlanModel))]
    public class EventPlanViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        /// <summary>
        /// Holds the current model instance as object so __Reactive_UpdateModel can swap in another
        /// instance; EditorBrowsable Never hides it from code completion.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected object __reactiveModel;
        /// <summary>
        /// Backing fields for CurrentEntity and GeneralInfo, which are wrapped in their own
        /// bindable DTO view models rather than in a Bindable of the DTO.
        /// </summary>
        private Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel _currentEntity;
        private Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel _generalInfo;
        /// <summary>
        /// Constructor arguments, recorded only when the fallback hot-reload mode is active;
        /// otherwise this stays null and __Reactive_GetModelArguments defers to the base class.
        /// </summary>
        private (System.Type type, string name, object value)[] __reactiveModelArgs;

        /// <summary>
        /// Each Bindable wraps one model feed and is created once in the constructor; the public
        /// properties below read and write through them.
        /// </summary>
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }
        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>> _customerEventPlans { get; set; }
        private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _currentPage { get; set; }
        private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _pageSize { get; set; }
        private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _totalCount { get; set; }
        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>> _pagedCustomerEventPlans { get; set; }
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _eventPlansSeeder { get; set; }

        /// <summary>
        /// Builds the model from the three services; the chained protected constructor runs first
        /// and does all the wiring, and only afterwards does this body run.
        /// </summary>
        public EventPlanViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext, global::Galtaro.Shell.Services.Caching.ICacheService cacheService) : this(new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.EventPlanModel(client, entityContext, cacheService))
        {
            // Keeps each argument with its declared type and parameter name so
            // __Reactive_GetModelArguments can hand them back.
            if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.Fallback))
            {
                // Sized for exactly the three constructor parameters, stored in parameter order.
                __reactiveModelArgs = new (global::System.Type type, string name, object value)[3];
                __reactiveModelArgs[0] = (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client);
                __reactiveModelArgs[1] = (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext);
                __reactiveModelArgs[2] = (typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cacheService", cacheService);
            }
        }

        /// <summary>
        /// Takes an already built model, so a caller can supply its own instance instead of the
        /// three services.
        /// </summary>
        protected EventPlanViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.EventPlanModel model)
        {
            // The model's source context is fetched or created and then attached to this view
            // model, so both share one context; the commands below receive the same ctx.
            var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);

            global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);

            // RegisterDisposable ties the model's disposal to this view model. The back-reference
            // on the model points at this instance until __Reactive_UpdateModel clears it.
            RegisterDisposable(model);
            __reactiveModel = model;
            model.__reactiveBindableViewModel = this;

            // Every backing field is still null at this point, so each check here passes. If any
            // model feed is null, construction throws a NullReferenceException naming that feed,
            // and the view model is never handed out half built.
            if (_isBusy == default)
            {
                var reactive_changed_isBusy = model.IsBusy;
                // The name given to Property is the binding name, and it matches the public IsBusy
                // property below.
                _isBusy = new(Property<bool>("IsBusy", reactive_changed_isBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
            }

            // CurrentEntity and GeneralInfo are checked through their public properties, whose
            // getters simply return the backing fields.
            if (CurrentEntity == default)
            {
                var reactive_changed_CurrentEntity = model.CurrentEntity;
                CurrentEntity = new(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>("CurrentEntity", reactive_changed_CurrentEntity ?? throw new global::System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (GeneralInfo == default)
            {
                var reactive_changed_GeneralInfo = model.GeneralInfo;
                GeneralInfo = new(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>("GeneralInfo", reactive_changed_GeneralInfo ?? throw new global::System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_customerEventPlans == default)
            {
                var reactive_changed_CustomerEventPlans = model.CustomerEventPlans;
                _customerEventPlans = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>>("CustomerEventPlans", reactive_changed_CustomerEventPlans ?? throw new global::System.NullReferenceException("The feed property 'CustomerEventPlans' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_currentPage == default)
            {
                var reactive_changed_CurrentPage = model.CurrentPage;
                _currentPage = new(Property<uint>("CurrentPage", reactive_changed_CurrentPage ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_pageSize == default)
            {
                var reactive_changed_PageSize = model.PageSize;
                _pageSize = new(Property<uint>("PageSize", reactive_changed_PageSize ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_totalCount == default)
            {
                // Same pattern as the other feeds, but reads model.TotalCount inline without a
                // local.
                _totalCount = new(Property<uint>("TotalCount", model.TotalCount ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_pagedCustomerEventPlans == default)
            {
                var reactive_changed_PagedCustomerEventPlans = model.PagedCustomerEventPlans;
                _pagedCustomerEventPlans = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>>("PagedCustomerEventPlans", reactive_changed_PagedCustomerEventPlans ?? throw new global::System.NullReferenceException("The feed property 'PagedCustomerEventPlans' is null. Public feeds fields must be initialized in the constructor.")));
            }

            if (_eventPlansSeeder == default)
            {
                _eventPlansSeeder = new(Property<bool>("EventPlansSeeder", model.EventPlansSeeder ?? throw new global::System.NullReferenceException("The feed property 'EventPlansSeeder' is null. Public feeds fields must be initialized in the constructor.")));
            }

            // The command is enabled only when its parameter is a CustomerEventPlanDto; a null
            // parameter fails the type test, so the command is disabled then. Execute casts the
            // parameter and awaits the model's method with the command's cancellation token, and
            // failures go to the default command error handler.
            UpsertEventPlanAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpsertEventPlanAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
                new()
                {
                    CanExecute = reactive_commandParameter =>
                    {
                        if (!(reactive_commandParameter is global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto reactive_commandParameterTyped))
                        {
                            return false;
                        }

                        if (reactive_commandParameter == null)
                        {
                            return false;
                        }

                        return true;
                    },
                    Execute = async (reactive_commandParameter, reactive_ct) => await model.UpsertEventPlanAsync((global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto)reactive_commandParameter, reactive_ct)
                }
            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);

            // Delete needs a boxed int. Passing 5 enables it, while 5L, the string "5" or null
            // fail the pattern test and disable it, because the int pattern test does no numeric
            // conversion.
            DeleteEventPlanAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DeleteEventPlanAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
                new()
                {
                    CanExecute = reactive_commandParameter =>
                    {
                        if (!(reactive_commandParameter is int reactive_commandParameterTyped))
                        {
                            return false;
                        }

                        return true;
                    },
                    Execute = async (reactive_commandParameter, reactive_ct) => await model.DeleteEventPlanAsync((int)reactive_commandParameter, reactive_ct)
                }
            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);

            // Relays the model's own PropertyChanged events, under the same property names,
            // through __Reactive_OnModelPropertyChanged; the subscription is made only if the
            // model implements INotifyPropertyChanged.
            if (model as global::System.ComponentModel.INotifyPropertyChanged is { } npc)
            {
                npc.PropertyChanged += __Reactive_OnModelPropertyChanged;
            }
        }

        /// <summary>
        /// Returns the recorded constructor arguments when they exist, otherwise whatever the base
        /// class returns.
        /// </summary>
        protected override (global::System.Type type, string name, object value)[] __Reactive_GetModelArguments()
        => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

        /// <summary>
        /// Swaps in a new model instance. The old one loses its back-reference and event
        /// subscription before the new one gains them, so the old model's events stop reaching
        /// bindings and the handler is never attached twice. Members are reached through dynamic
        /// because the parameter is typed object, not EventPlanModel.
        /// </summary>
        protected sealed override void __Reactive_UpdateModel(object updatedModel)
        {
            var oldModel = __reactiveModel;

            __reactiveModel = updatedModel;

            // A null old model simply skips the detach steps.
            if (oldModel is not null)
            {
                (oldModel as dynamic).__reactiveBindableViewModel = null;

                if (oldModel as global::System.ComponentModel.INotifyPropertyChanged is { } npc)
                {
                    npc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
                }
            }

            (updatedModel as dynamic).__reactiveBindableViewModel = this;
            // The new model's disposal is tied to this view model, just as the constructor does
            // for the first model.
            RegisterDisposable(updatedModel);
            // Order matters here. Members are first initialized against the new model and its own
            // source context, then the base class patches bindable properties from old to new, and
            // only after that is the new model subscribed.
            __Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
            __Reactive_TryPatchBindableProperties(oldModel, updatedModel);

            if (updatedModel as global::System.ComponentModel.INotifyPropertyChanged is { } newNpc)
            {
                newNpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
            }

            // Raised last, after the new model is subscribed and the commands rebuilt, so
            // listeners refresh only once everything points at the new instance.
            RaisePropertyChanged("");
        }

        /// <summary>
        /// Each member is set up in its own try block, so a failure on one, such as a member the
        /// new model lacks, is logged and the rest still run. Feed members keep the Bindable the
        /// constructor made; only a member that is still null is wrapped from the new model.
        /// </summary>
        protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
        {
            try
            {
                // The IsEnabled check skips formatting the trace message when trace logging is
                // off.
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    this.__Reactive_Log().LogTrace("(RE)initializing 'IsBusy' from the updated model.");
                }
                if (_isBusy == default)
                {
                    // The dynamic read is cast to the feed type Property expects; a value of
                    // another type throws and lands in the catch below.
                    var reactive_changed_IsBusy = (global::Uno.Extensions.Reactive.IFeed<bool>)(updatedModel as dynamic).IsBusy;
                    _isBusy = new(Property<bool>("IsBusy", reactive_changed_IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch (global::System.Exception ex)
            {
                // The exception is only logged as a warning and then swallowed, so this member
                // stays as it was and the update carries on with the next one.
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    this.__Reactive_Log().LogWarning(ex, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    this.__Reactive_Log().LogTrace("(RE)initializing 'CurrentEntity' from the updated model.");
                }
                if (CurrentEntity == default)
                {
                    var reactive_changed_CurrentEntity = (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>)(updatedModel as dynamic).CurrentEntity;
                    CurrentEntity = new(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>("CurrentEntity", reactive_changed_CurrentEntity ?? throw new global::System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch (global::System.Exception ex)
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    this.__Reactive_Log().LogWarning(ex, "Failed to initialize 'CurrentEntity' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    this.__Reactive_Log().LogTrace("(RE)initializing 'GeneralInfo' from the updated model.");
                }
                if (GeneralInfo == default)
                {
                    var reactive_changed_GeneralInfo = (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>)(updatedModel as dynamic).GeneralInfo;
                    GeneralInfo = new(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>("GeneralInfo", reactive_changed_GeneralInfo ?? throw new global::System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch (global::System.Exception ex)
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    this.__Reactive_Log().LogWarning(ex, "Failed to initialize 'GeneralInfo' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    this.__Reactive_Log().LogTrace("(RE)initializing 'CustomerEventPlans' from the updated model.");
                }
                if (_customerEventPlans == default)
                {
                    var reactive_changed_CustomerEventPlans = (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>>)(updatedModel as dynamic).CustomerEventPlans;
                    _customerEventPlans = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>>("CustomerEventPlans", reactive_changed_CustomerEventPlans ?? throw new global::System.NullReferenceException("The feed property 'CustomerEventPlans' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch (global::System.Exception ex)
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    this.__Reactive_Log().LogWarning(ex, "Failed to initialize 'CustomerEventPlans' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    this.__Reactive_Log().LogTrace("(RE)initializing 'CurrentPage' from the updated model.");
                }
                if (_currentPage == default)
                {
                    var reactive_changed_CurrentPage = (global::Uno.Extensions.Reactive.IFeed<uint>)(updatedModel as dynamic).CurrentPage;
                    _currentPage = new(Property<uint>("CurrentPage", reactive_changed_CurrentPage ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch (global::System.Exception ex)
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    this.__Reactive_Log().LogWarning(ex, "Failed to initialize 'CurrentPage' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    this.__Reactive_Log().LogTrace("(RE)initializing 'PageSize' from the updated model.");
                }
                if (_pageSize == default)
                {
                    var reactive_changed_PageSize = (global::Uno.Extensions.Reactive.IFeed<uint>)(updatedModel as dynamic).PageSize;
                    _pageSize = new(Property<uint>("PageSize", reactive_changed_PageSize ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch (global::System.Exception ex)
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    this.__Reactive_Log().LogWarning(ex, "Failed to initialize 'PageSize' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    this.__Reactive_Log().LogTrace("(RE)initializing 'TotalCount' from the updated model.");
                }
                if (_totalCount == default)
                {
                    _totalCount = new(Property<uint>("TotalCount", ((global::Uno.Extensions.Reactive.IFeed<uint>)(updatedModel as dynamic).TotalCount) ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch (global::System.Exception ex)
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    this.__Reactive_Log().LogWarning(ex, "Failed to initialize 'TotalCount' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    this.__Reactive_Log().LogTrace("(RE)initializing 'PagedCustomerEventPlans' from the updated model.");
                }
                if (_pagedCustomerEventPlans == default)
                {
                    var reactive_changed_PagedCustomerEventPlans = (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>>)(updatedModel as dynamic).PagedCustomerEventPlans;
                    _pagedCustomerEventPlans = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>>("PagedCustomerEventPlans", reactive_changed_PagedCustomerEventPlans ?? throw new global::System.NullReferenceException("The feed property 'PagedCustomerEventPlans' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch (global::System.Exception ex)
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    this.__Reactive_Log().LogWarning(ex, "Failed to initialize 'PagedCustomerEventPlans' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    this.__Reactive_Log().LogTrace("(RE)initializing 'EventPlansSeeder' from the updated model.");
                }
                if (_eventPlansSeeder == default)
                {
                    var reactive_changed_EventPlansSeeder = (global::Uno.Extensions.Reactive.IFeed<bool>)(updatedModel as dynamic).EventPlansSeeder;
                    _eventPlansSeeder = new(Property<bool>("EventPlansSeeder", reactive_changed_EventPlansSeeder ?? throw new global::System.NullReferenceException("The feed property 'EventPlansSeeder' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch (global::System.Exception ex)
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    this.__Reactive_Log().LogWarning(ex, "Failed to initialize 'EventPlansSeeder' from the updated model, this member is unlikely to work properly.");
                }
            }
            // The commands have no null check and are rebuilt on every update, so they call the
            // new model's methods. Their closures capture updatedModel, and they run in the
            // context passed in from __Reactive_UpdateModel.
            try
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    this.__Reactive_Log().LogTrace("(RE)initializing 'UpsertEventPlanAsync' from the updated model.");
                }
                // Same enable rule as in the constructor: only a CustomerEventPlanDto enables the
                // command, and Execute dispatches UpsertEventPlanAsync dynamically on the captured
                // new model.
                UpsertEventPlanAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpsertEventPlanAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
                {
                    new()
                    {
                        CanExecute = reactive_commandParameter =>
                        {
                            if (!(reactive_commandParameter is global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto reactive_commandParameterTyped))
                            {
                                return false;
                            }

                            if (reactive_commandParameter == null)
                            {
                                return false;
                            }

                            return true;
                        },
                        Execute = async (reactive_commandParameter, reactive_ct) => await (updatedModel as dynamic).UpsertEventPlanAsync((global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto)reactive_commandParameter, reactive_ct)
                    }
                }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
            }
            catch (global::System.Exception ex)
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    this.__Reactive_Log().LogWarning(ex, "Failed to initialize 'UpsertEventPlanAsync' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    this.__Reactive_Log().LogTrace("(RE)initializing 'DeleteEventPlanAsync' from the updated model.");
                }
                // Same int rule as in the constructor; Execute dispatches DeleteEventPlanAsync
                // dynamically on the captured new model.
                DeleteEventPlanAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DeleteEventPlanAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
                {
                    new()
                    {
                        CanExecute = reactive_commandParameter =>
                        {
                            if (!(reactive_commandParameter is int reactive_commandParameterTyped))
                            {
                                return false;
                            }

                            return true;
                        },
                        Execute = async (reactive_commandParameter, reactive_ct) => await (updatedModel as dynamic).DeleteEventPlanAsync((int)reactive_commandParameter, reactive_ct)
                    }
                }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
            }
            catch (global::System.Exception ex)
            {
                if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    this.__Reactive_Log().LogWarning(ex, "Failed to initialize 'DeleteEventPlanAsync' from the updated model, this member is unlikely to work properly.");
                }
            }
        }

        /// <summary>
        /// Forwards the model's change under the same name, so a CurrentPage change on the model
        /// raises CurrentPage on this view model.
        /// </summary>
        private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        => RaisePropertyChanged(args.PropertyName);

        /// <summary>
        /// Casts the current model back to EventPlanModel for typed access.
        /// </summary>
        public global::Galtaro.Shell.Presentation.Entity.GeneralInfo.EventPlanModel Model => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.EventPlanModel)__reactiveModel;

        /// <summary>
        /// Reads and writes go through the Bindable wrapper rather than a stored value.
        /// </summary>
        public global::System.Boolean IsBusy
        {
            get => _isBusy.GetValue();
            set => _isBusy.SetValue(value);
        }
        /// <summary>
        /// Unlike the Bindable-backed properties, this returns the wrapper object itself, and the
        /// private setter keeps assignment inside this class. DynamicDependency keeps the wrapper
        /// type's public properties from being trimmed away, since bindings reach them by
        /// reflection.
        /// </summary>
        public global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel
            CurrentEntity
        {
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel))]
            get => _currentEntity;
            private set
            {
                _currentEntity = value;
            }
        }
        public global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel
            GeneralInfo
        {
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel))]
            get => _generalInfo;
            private set
            {
                _generalInfo = value;
            }
        }

        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto> CustomerEventPlans
        {
            get => _customerEventPlans.GetValue();
            set => _customerEventPlans.SetValue(value);
        }

        /// <summary>
        /// CurrentPage, PageSize and TotalCount are unsigned, so none of them can hold a negative
        /// value.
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
        /// Backed by its own feed, separate from CustomerEventPlans; this class does no slicing
        /// itself, and the paging comes from the model.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto> PagedCustomerEventPlans
        {
            get => _pagedCustomerEventPlans.GetValue();
            set => _pagedCustomerEventPlans.SetValue(value);
        }
        /// <summary>
        /// A bool feed read and written through its Bindable, the same way as IsBusy.
        /// </summary>
        public bool EventPlansSeeder
        {
            get => _eventPlansSeeder.GetValue();
            set => _eventPlansSeeder.SetValue(value);
        }

        /// <summary>
        /// Assigned in the constructor and replaced in __Reactive_UpdateModel; the private setter
        /// stops outside code from replacing the command.
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand UpsertEventPlanAsync
        {
            get;
            private set;
        }
        public global::Uno.Extensions.Reactive.IAsyncCommand DeleteEventPlanAsync
        {
            get;
            private set;
        }
    }
}
