/*
 * Lets the UI bind to a PurchaseOrderEditorModel. Each of the model's five feeds (the order, two
 * error strings, and the saving and loading flags) becomes a read/write property backed by a
 * Bindable. The model's load and patch methods become async commands that check their parameter
 * before running. Both constructors pass through the protected one, which shares one SourceContext
 * between model and view model, builds the commands, links the model back to this instance and
 * relays its PropertyChanged events. When the base class hands over a replacement model object,
 * __Reactive_UpdateModel moves those links to it, rebuilds the commands and raises a change for
 * every property.
 */
using Uno.Extensions.Reactive.Bindings;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(PurchaseOrderEditorModel))]
public class PurchaseOrderEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    /// <summary>
    /// Typed as object so __Reactive_UpdateModel can store a replacement of another type. The Model
    /// property casts it back.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected object __reactiveModel;
    /// <summary>
    /// Stays null unless the ModelTypes hot-reload flag was set at construction. It then holds the
    /// constructor argument as (type, name, value), and __Reactive_GetModelArguments returns it,
    /// falling back to the base result when null.
    /// </summary>
    private global::System.ValueTuple<global::System.Type, string, object>[] __reactiveModelArgs;
    /// <summary>
    /// Each bindable is first assigned in the protected constructor. The null checks there and in
    /// __Reactive_BindableInitializeForUpdatedModel create it only if it does not exist yet, so an
    /// existing bindable is kept across model updates.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderInformationDto> _purchaseOrder
    {
        get;
        set;
    }
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _lastErrorTitle
    {
        get;
        set;
    }
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _lastError
    {
        get;
        set;
    }
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isSaving
    {
        get;
        set;
    }
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isLoading
    {
        get;
        set;
    }
    /// <summary>
    /// Builds the model from the client and chains to the protected constructor, so all binding
    /// setup finishes before the argument list below is recorded.
    /// </summary>
    public PurchaseOrderEditorViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client) : this(new PurchaseOrderEditorModel(client))
    {
        // The arguments are kept only when ModelTypes is among the effective hot-reload flags.
        // Otherwise __reactiveModelArgs stays null.
        if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ModelTypes))
        {
            __reactiveModelArgs = new (global::System.Type, string, object)[]
            {
                (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client)
            };
        }
    }
    /// <summary>
    /// Order matters here. The context has to exist before the commands receive it, and the
    /// bindables read the model's feeds. Any feed that is null aborts construction with a
    /// NullReferenceException naming that property.
    /// </summary>
    protected PurchaseOrderEditorViewModel(PurchaseOrderEditorModel model)
    {
        // GetOrCreate returns the model's context, making one if needed, and Set attaches the same
        // context to this instance. The view model and the model therefore share one context,
        // which is also passed to both commands.
        global::Uno.Extensions.Reactive.Core.SourceContext ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
        global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);
        // Executing this command forwards the parameter and the command's cancellation token to
        // model.LoadPurchaseOrderAsync. Failures go to DefaultErrorHandler within the shared
        // context.
        LoadPurchaseOrderAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
            "LoadPurchaseOrderAsync",
            new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
                new global::Uno.Extensions.Reactive.Commands.CommandConfig
                {
                    CanExecute = reactive_commandParameter =>
                    {
                        // A null parameter passes as well as a boxed int, since the model receives
                        // an int? and clears the order for null.
                        if (!(reactive_commandParameter is null or int))
                        {
                            return false;
                        }

                        return true;
                    },
                    Execute = async (reactive_commandParameter, reactive_ct) =>
                    {
                        // The cast cannot fail, because CanExecute already required a boxed int or null.
                        var a = (int?)reactive_commandParameter;
                        // The token comes from the command infrastructure, so cancelling the
                        // command run cancels the model call.
                        var t = reactive_ct;
                        await model.LoadPurchaseOrderAsync(a, t);
                        return;
                    }
                }
            },
            global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
            ctx);
        // Unlike the load command, a null parameter fails here, because the type test is false for
        // null. Only a PurchaseOrderPatchRequestDto instance enables the command.
        PatchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
            "PatchAsync",
            new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
                new global::Uno.Extensions.Reactive.Commands.CommandConfig
                {
                    CanExecute = reactive_commandParameter =>
                    {
                        if (!(reactive_commandParameter is global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPatchRequestDto))
                        {
                            return false;
                        }
                        if ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPatchRequestDto)reactive_commandParameter == null)
                        {
                            return false;
                        }

                        return true;
                    },
                    Execute = async (reactive_commandParameter, reactive_ct) =>
                    {
                        // The cast cannot fail once CanExecute has accepted the parameter as a
                        // PurchaseOrderPatchRequestDto.
                        var a = (global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPatchRequestDto)reactive_commandParameter;
                        var t = reactive_ct;
                        await model.PatchAsync(a, t);
                        return;
                    }
                }
            },
            global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
            ctx);
        // __Reactive_UpdateModel does the same for every replacement model, so each model object
        // this instance has held is passed to RegisterDisposable.
        RegisterDisposable(model);
        __reactiveModel = model;
        // Back-reference from the model to its view model. __Reactive_UpdateModel clears it on the
        // outgoing model and sets it on the incoming one.
        model.__reactiveBindableViewModel = this;
        if (_purchaseOrder is null)
        {
            // Property wraps the feed under the given name, and the Bindable serves typed values
            // from it. The ?? throw turns a null feed into an error naming the missing property
            // instead of a later failure.
            _purchaseOrder = new Bindable<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderInformationDto>(Property("PurchaseOrder", model.PurchaseOrder ?? throw new global::System.NullReferenceException("The feed property 'PurchaseOrder' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_lastErrorTitle is null)
        {
            _lastErrorTitle = new Bindable<string>(Property("LastErrorTitle", model.LastErrorTitle ?? throw new global::System.NullReferenceException("The feed property 'LastErrorTitle' is null. Public feeds fields must be initialized in the constructor.")));
        }
        if (_lastError is null)
        {
            _lastError = new Bindable<string>(Property("LastError", model.LastError ?? throw new global::System.NullReferenceException("The feed property 'LastError' is null. Public feeds fields must be initialized in the constructor.")));
        }
        if (_isSaving is null)
        {
            _isSaving = new Bindable<bool>(Property("IsSaving", model.IsSaving ?? throw new global::System.NullReferenceException("The feed property 'IsSaving' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_isLoading is null)
        {
            _isLoading = new Bindable<bool>(Property("IsLoading", model.IsLoading ?? throw new global::System.NullReferenceException("The feed property 'IsLoading' is null. Public feeds fields must be initialized in the constructor.")));
        }

        // Models that do not implement INotifyPropertyChanged are simply not observed. Their plain
        // property changes are not relayed.
        if (model is global::System.ComponentModel.INotifyPropertyChanged observableModel)
        {
            observableModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
    }
    /// <summary>
    /// Returns the recorded constructor arguments when hot reload support captured them, and
    /// otherwise defers to the base class.
    /// </summary>
    protected override global::System.ValueTuple<global::System.Type, string, object>[] __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
    /// <summary>
    /// Steps run in this order: store the new model, detach the old one (clear its back-reference
    /// and unsubscribe), link and register the new one, reinitialise members against its own
    /// context, patch the bindable properties from old to new, subscribe, and finally announce a
    /// change to every property. The dynamic assignments are bound at run time, so a model without
    /// a __reactiveBindableViewModel member throws here, and nothing catches it.
    /// </summary>
    protected sealed override void __Reactive_UpdateModel(object updatedModel)
    {
        var oldModel = __reactiveModel;
        __reactiveModel = updatedModel;
        // A null old model skips detaching, and the new model is still linked.
        if (oldModel is not null)
        {
            ((dynamic)oldModel).__reactiveBindableViewModel = null;
            if (oldModel is global::System.ComponentModel.INotifyPropertyChanged observableModel)
            {
                observableModel.PropertyChanged -= __Reactive_OnModelPropertyChanged;
            }
        }

        ((dynamic)updatedModel).__reactiveBindableViewModel = this;
        RegisterDisposable(updatedModel);
        // The context comes from the updated model rather than from this instance, so the rebuilt
        // commands run in the new model's context.
        __Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));

        // Receives both models so the base class can carry state over to the new model.
        __Reactive_TryPatchBindableProperties(oldModel, updatedModel);
        if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged newObservableModel)
        {
            newObservableModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }

        // An empty property name tells bindings that all properties changed. This makes them
        // re-read the replaced command objects and the bindable values.
        RaisePropertyChanged("");
    }
    /// <summary>
    /// Every member is handled in its own try/catch. A failure, such as a cast error or a null feed
    /// on the new model, is logged at Warning level and the remaining members are still processed.
    /// model is dynamic, so member lookups such as model.PurchaseOrder resolve against whatever
    /// type the updated model has.
    /// </summary>
    protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
    {
        var model = (dynamic)updatedModel;
        try
        {
            // Checking IsEnabled first avoids calling Log when Trace output is off. The same
            // pattern guards every log call below.
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PurchaseOrder' from the updated model.");
            }
            // Recreated only when null. A bindable already built in the constructor stays in
            // place, and __Reactive_TryPatchBindableProperties in the caller handles moving it to
            // the new model.
            if (_purchaseOrder is null)
            {
                // The explicit cast to IFeed<T> turns the dynamically bound result into a typed
                // feed, so the Bindable<T> and Property overloads are chosen as they are in the
                // constructor.
                _purchaseOrder = new Bindable<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderInformationDto>(Property("PurchaseOrder", ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderInformationDto>)model.PurchaseOrder) ?? throw new global::System.NullReferenceException("The feed property 'PurchaseOrder' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PurchaseOrder' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'LastErrorTitle' from the updated model.");
            }
            if (_lastErrorTitle is null)
            {
                _lastErrorTitle = new Bindable<string>(Property("LastErrorTitle", ((global::Uno.Extensions.Reactive.IFeed<string>)model.LastErrorTitle) ?? throw new global::System.NullReferenceException("The feed property 'LastErrorTitle' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'LastErrorTitle' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'LastError' from the updated model.");
            }
            if (_lastError is null)
            {
                _lastError = new Bindable<string>(Property("LastError", ((global::Uno.Extensions.Reactive.IFeed<string>)model.LastError) ?? throw new global::System.NullReferenceException("The feed property 'LastError' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'LastError' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsSaving' from the updated model.");
            }
            if (_isSaving is null)
            {
                _isSaving = new Bindable<bool>(Property("IsSaving", ((global::Uno.Extensions.Reactive.IFeed<bool>)model.IsSaving) ?? throw new global::System.NullReferenceException("The feed property 'IsSaving' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsSaving' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsLoading' from the updated model.");
            }
            if (_isLoading is null)
            {
                _isLoading = new Bindable<bool>(Property("IsLoading", ((global::Uno.Extensions.Reactive.IFeed<bool>)model.IsLoading) ?? throw new global::System.NullReferenceException("The feed property 'IsLoading' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsLoading' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'LoadPurchaseOrderAsync' from the updated model.");
            }
            // Unlike the bindables, commands are always replaced. Their Execute lambdas capture
            // the model variable, and reusing the old command would keep calling the outgoing
            // model.
            LoadPurchaseOrderAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
                "LoadPurchaseOrderAsync",
                new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
                {
                    new global::Uno.Extensions.Reactive.Commands.CommandConfig
                    {
                        CanExecute = reactive_commandParameter =>
                        {
                            if (!(reactive_commandParameter is null or int))
                            {
                                return false;
                            }

                            return true;
                        },
                        Execute = async (reactive_commandParameter, reactive_ct) =>
                        {
                            var a = (int?)reactive_commandParameter;
                            var t = reactive_ct;
                            // This call is bound dynamically each time the command runs. If the
                            // updated model has no matching LoadPurchaseOrderAsync, the error
                            // appears at execution and goes to the command's error handler, not to
                            // the catch below.
                            await model.LoadPurchaseOrderAsync(a, t);
                            return;
                        }
                    }
                },
                global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
                ctx);
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'LoadPurchaseOrderAsync' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PatchAsync' from the updated model.");
            }
            // Rebuilt for the same reason as LoadPurchaseOrderAsync, with the same parameter rule:
            // only a non-null PurchaseOrderPatchRequestDto enables it.
            PatchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
                "PatchAsync",
                new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
                {
                    new global::Uno.Extensions.Reactive.Commands.CommandConfig
                    {
                        CanExecute = reactive_commandParameter =>
                        {
                            if (!(reactive_commandParameter is global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPatchRequestDto))
                            {
                                return false;
                            }
                            if ((global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPatchRequestDto)reactive_commandParameter == null)
                            {
                                return false;
                            }

                            return true;
                        },
                        Execute = async (reactive_commandParameter, reactive_ct) =>
                        {
                            var a = (global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPatchRequestDto)reactive_commandParameter;
                            var t = reactive_ct;
                            // Like the load command, this is bound against the updated model when
                            // it runs, not when the command is built.
                            await model.PatchAsync(a, t);
                            return;
                        }
                    }
                },
                global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
                ctx);
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PatchAsync' from the updated model, this member is unlikely to work properly.");
            }
        }
    }
    /// <summary>
    /// Relays each model change under the same property name, so a model property and a view-model
    /// property with the same name notify together.
    /// </summary>
    private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
    {
        RaisePropertyChanged(args.PropertyName);
    }
    /// <summary>
    /// The cast throws InvalidCastException if __reactiveModel holds a replacement that is not a
    /// PurchaseOrderEditorModel. A null value passes through as null.
    /// </summary>
    public PurchaseOrderEditorModel Model => (PurchaseOrderEditorModel)__reactiveModel;
    /// <summary>
    /// Reads and writes go through the Bindable created from the model's feed, not through the
    /// model object. Accessing this before the bindable exists throws a NullReferenceException.
    /// </summary>
    public global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderInformationDto PurchaseOrder
    {
        get => _purchaseOrder.GetValue();
        set => _purchaseOrder.SetValue(value);
    }
    public string LastErrorTitle
    {
        get => _lastErrorTitle.GetValue();
        set => _lastErrorTitle.SetValue(value);
    }
    public string LastError
    {
        get => _lastError.GetValue();
        set => _lastError.SetValue(value);
    }
    /// <summary>
    /// Backed by the model's IsSaving feed through its Bindable, in the same way as PurchaseOrder.
    /// </summary>
    public bool IsSaving
    {
        get => _isSaving.GetValue();
        set => _isSaving.SetValue(value);
    }
    public bool IsLoading
    {
        get => _isLoading.GetValue();
        set => _isLoading.SetValue(value);
    }
    /// <summary>
    /// The private setter lets only the constructor and
    /// __Reactive_BindableInitializeForUpdatedModel replace the command. Bindings then pick up a
    /// replacement from the empty-name change that __Reactive_UpdateModel raises.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand LoadPurchaseOrderAsync
    {
        get;
        private set;
    }
    public global::Uno.Extensions.Reactive.IAsyncCommand PatchAsync
    {
        get;
        private set;
    }
}
