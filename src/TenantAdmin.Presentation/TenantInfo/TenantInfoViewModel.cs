/*
 * Wraps a TenantInfoModel so a view can bind to it. The public constructor builds the model from
 * three services and hands it to the protected constructor. That constructor turns the model's
 * RefreshToken, IsTenantInfoLoading and TenantInfo feeds into Bindable properties, and turns
 * eleven model methods into IAsyncCommand properties that call back into the model. The model and
 * this object point at each other through __reactiveModel and the model's
 * __reactiveBindableViewModel, and change notifications from the model are raised again here. When
 * hot reload supplies a new model, __Reactive_UpdateModel swaps the references, moves the event
 * subscription, rebuilds the commands against the new instance and signals that every property
 * changed. TakeOfflineAsync and SetCapabilityAsync are forwarded as plain methods that read Model
 * at call time.
 */
#pragma warning disable 1591 // Compensate for https://github.com/unoplatform/uno/issues/1934
#nullable enable
namespace TenantAdmin.Presentation.TenantInfo;

/// <summary>
/// The Bindable attribute names TenantInfoModel as the model type this class wraps. Property,
/// RegisterDisposable, RaisePropertyChanged and __Reactive_Log all come from BindableViewModelBase,
/// so this class only wires model members onto those helpers.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel))]
public class TenantInfoViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    /// <summary>
    /// Holds the model instance currently in use, typed as object so a replacement instance can be
    /// stored during hot reload. The protected constructor sets it first and __Reactive_UpdateModel
    /// replaces it; Model casts it back on every read, so everything that goes through Model
    /// follows the swap.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected object? __reactiveModel;

    /// <summary>
    /// Records the constructor arguments as (type, parameter name, value) triples. It stays null
    /// unless hot reload of model construction is enabled, and in that case
    /// __Reactive_GetModelArguments falls back to the base class.
    /// </summary>
    private (global::System.Type ExpectedType, string? ParameterName, object? value) []? __reactiveModelArgs;

    /// <summary>
    /// Builds a fresh TenantInfoModel from the client, the current-entity service and the logger,
    /// then chains to the protected constructor, so all binding setup happens in one place
    /// whichever constructor is used.
    /// </summary>
    public TenantInfoViewModel(
        global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client,
        global::Galtaro.Shell.Services.ICurrentEntityService currentEntity,
        global::Microsoft.Extensions.Logging.ILogger<global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel> logger)
        : this(
            new TenantInfoModel(
                client,
                currentEntity,
                logger
            )            )
    {
        // Tests a flag with a bitwise AND. If EffectiveHotReload includes the ModelConstruction
        // bit, the result is non-zero and the arguments are kept. Otherwise nothing is recorded
        // and the services are not held a second time.
        if((global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload & global::Uno.Extensions.Reactive.Config.HotReloadSupport.ModelConstruction) != 0)
        {
            // The triples follow the parameter order and use the exact parameter names and
            // declared types, so a later model construction can match each value to its parameter
            // by type and name.
            __reactiveModelArgs = new (global::System.Type, string?, object?) [] { (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client), (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "currentEntity", currentEntity), (typeof(global::Microsoft.Extensions.Logging.ILogger<global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel>), "logger", logger)};
        }
    }

    /// <summary>
    /// Takes a model that already exists. All wiring of feeds, commands and change notification
    /// happens here, so the model's feed properties must be non-null before this runs.
    /// </summary>
    protected TenantInfoViewModel(TenantInfoModel model)
    {
        // Gets, or creates, the source context that belongs to the model and attaches the same
        // context to this object. The same context is then passed to every command, so feeds and
        // commands run under one shared context.
        var __reactive_ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
        global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __reactive_ctx);
        // Makes this object own the model, so disposing this object also disposes the model.
        this.RegisterDisposable(model);
        // The model reference is stored before the back reference is set and before any feed is
        // read, so Model is valid for the rest of the constructor.
        this.__reactiveModel = model;
        // Gives the model a back reference to this object. __Reactive_UpdateModel clears this
        // reference on an old model and sets it on the new one, so only the current model points
        // here.
        model.__reactiveBindableViewModel = this;
        // Property<int> turns the model's RefreshToken feed into a state keyed "RefreshToken", and
        // Bindable<int> exposes it to the public property. If the feed is null, a
        // NullReferenceException stops construction at this point, before the later bindables and
        // commands exist.
        this._refreshToken = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>("RefreshToken", (model).RefreshToken ?? throw new global::System.NullReferenceException("The feed property 'RefreshToken' is null. Public feeds fields must be initialized in the constructor.")));
        // Same pattern for the boolean loading feed. A null IsTenantInfoLoading on the model
        // throws here, and TenantInfo and all commands are then left unset.
        this._isTenantInfoLoading = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>("IsTenantInfoLoading", (model).IsTenantInfoLoading ?? throw new global::System.NullReferenceException("The feed property 'IsTenantInfoLoading' is null. Public feeds fields must be initialized in the constructor.")));
        // Same pattern for the TenantInfoDto feed, keyed "TenantInfo". The key string must match
        // the public property name so change notifications line up.
        this._tenantInfo = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.TenantAdmin.TenantInfoDto>(this.Property<global::Galtaro.Data.Dto.TenantAdmin.TenantInfoDto>("TenantInfo", (model).TenantInfo ?? throw new global::System.NullReferenceException("The feed property 'TenantInfo' is null. Public feeds fields must be initialized in the constructor.")));
        // This command has no CanExecute, so any parameter is accepted and ignored. Exceptions
        // from the model call go to Command.DefaultErrorHandler instead of escaping to the view.
        this.GetCandidatesAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetCandidatesAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
        {
new()
{
// The cancellation token handed to Execute is not passed on, so cancelling the command does not
// reach the model method.
Execute = async (reactive_commandParameter, reactive_ct)=> await model.GetCandidatesAsync()            }        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        this.GetTenantAccessAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetTenantAccessAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
        {
new()
{
// The command is enabled only for a non-null string parameter. A null or an int parameter gives
// false, so the cast with the null-forgiving operator in Execute never sees a value of the wrong
// type.
CanExecute = reactive_commandParameter => reactive_commandParameter is string&&(string)reactive_commandParameter is not null,
Execute = async (reactive_commandParameter, reactive_ct)=> await model.GetTenantAccessAsync((string)reactive_commandParameter!)            }        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        this.OnboardAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnboardAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
        {
new()
{
// Any object that implements IReadOnlyList<int> passes this test, for example an int[] such as {
// 3, 7 } or a List<int>. A null parameter or a List<long> gives false.
CanExecute = reactive_commandParameter => reactive_commandParameter is global::System.Collections.Generic.IReadOnlyList<int>&&(global::System.Collections.Generic.IReadOnlyList<int>)reactive_commandParameter is not null,
Execute = async (reactive_commandParameter, reactive_ct)=> await model.OnboardAsync((global::System.Collections.Generic.IReadOnlyList<int>)reactive_commandParameter!)            }        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        this.GetCapabilityEditorAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetCapabilityEditorAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
        {
new()
{
// A CapabilityEnum parameter arrives boxed. Because the enum is a value type, a null parameter
// fails the is test, so Execute can unbox it without a null check.
CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum,
Execute = async (reactive_commandParameter, reactive_ct)=> await model.GetCapabilityEditorAsync((global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum)reactive_commandParameter!)            }        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        this.RemoveCapabilityAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RemoveCapabilityAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
        {
new()
{
// Same parameter rule as GetCapabilityEditorAsync: only a boxed CapabilityEnum enables the
// command, and Execute passes it unchanged to the model.
CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum,
Execute = async (reactive_commandParameter, reactive_ct)=> await model.RemoveCapabilityAsync((global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum)reactive_commandParameter!)            }        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        // Takes no parameter and has no CanExecute, so the command is always offered and whatever
        // parameter it gets is dropped.
        this.BackupToBlobAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("BackupToBlobAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
        {
new()
{
Execute = async (reactive_commandParameter, reactive_ct)=> await model.BackupToBlobAsync()            }        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        // Like BackupToBlobAsync, this has no CanExecute and calls the model method without
        // arguments.
        this.BringOnlineAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("BringOnlineAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
        {
new()
{
Execute = async (reactive_commandParameter, reactive_ct)=> await model.BringOnlineAsync()            }        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        // Parameterless like the two commands above. Any error from the model surfaces through the
        // default error handler.
        this.GetSandboxStatusAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetSandboxStatusAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
        {
new()
{
Execute = async (reactive_commandParameter, reactive_ct)=> await model.GetSandboxStatusAsync()            }        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        this.RequestSandboxProvisionAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RequestSandboxProvisionAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
        {
new()
{
// Only a boxed int enables the command. A string "5" from a text field, or a long 5, gives false,
// so a view must supply a real int.
CanExecute = reactive_commandParameter => reactive_commandParameter is int,
Execute = async (reactive_commandParameter, reactive_ct)=> await model.RequestSandboxProvisionAsync((int)reactive_commandParameter!)            }        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        this.RequestSandboxExtendAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RequestSandboxExtendAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
        {
new()
{
// Same int-only rule as RequestSandboxProvisionAsync. The unbox in Execute is reached only after
// this check has passed.
CanExecute = reactive_commandParameter => reactive_commandParameter is int,
Execute = async (reactive_commandParameter, reactive_ct)=> await model.RequestSandboxExtendAsync((int)reactive_commandParameter!)            }        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        // Parameterless. It is the last command built, so if a feed throws earlier in the
        // constructor, this property stays null.
        this.RequestSandboxDeleteAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RequestSandboxDeleteAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
        {
new()
{
Execute = async (reactive_commandParameter, reactive_ct)=> await model.RequestSandboxDeleteAsync()            }        }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        // Subscribes only if the model raises PropertyChanged. The handler raises the same
        // property name on this object, so bindings on the view model see changes the model
        // reports directly.
        if (model is global::System.ComponentModel.INotifyPropertyChanged npc)
        {
            npc.PropertyChanged += this.__Reactive_OnModelPropertyChanged;
        }

    }

    /// <inheritdoc />
    protected override (global::System.Type ExpectedType, string? ParameterName, object? value) []? __Reactive_GetModelArguments()
        => this.__reactiveModelArgs ?? base.__Reactive_GetModelArguments();

    /// <inheritdoc />
    protected sealed override void __Reactive_UpdateModel(object updatedModel)
    {
        // Keeps the old instance so its back reference and event subscription can be removed once
        // the field points at the new model.
        var previousModel = this.__reactiveModel;
        this.__reactiveModel = updatedModel;
        // Guards against a missing previous model, in which case the detach steps are skipped and
        // only the new model is wired up.
        if(previousModel is { })
        {
            ((dynamic)previousModel).__reactiveBindableViewModel = null;
            // Unsubscribes from the old model so its late change events no longer reach the view
            // model once the new model is in place.
            if (previousModel is global::System.ComponentModel.INotifyPropertyChanged npc)
            {
                npc.PropertyChanged -= this.__Reactive_OnModelPropertyChanged;
            }

        }

        ((dynamic)updatedModel).__reactiveBindableViewModel = this;
        // The cast makes IAsyncDisposable a precondition for any replacement model. A model
        // without it throws InvalidCastException here, after the field has already been switched.
        this.RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
        // Rebuilds the commands against the new instance, using the new model's own source
        // context, before the base class patches the bindable properties.
        this.__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
        // Both the old and new instances are passed to the base class. The old one may be null if
        // no model was set before.
        this.__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
        // Subscribes to the new model last, after the commands have been rebuilt, so forwarded
        // change events come from the instance now in use.
        if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged npc1)
        {
            npc1.PropertyChanged += this.__Reactive_OnModelPropertyChanged;
        }

        // An empty property name tells INotifyPropertyChanged listeners that all properties
        // changed. Bindings therefore re-read every member, including the command properties that
        // now hold new objects.
        this.RaisePropertyChanged("");
    }

    /// <summary>
    /// Reinitializes feed properties, commands and fields from the new model instance
    /// after a hot reload model update.
    /// </summary>
    /// <param name="updatedModel">The new model instance.</param>
    /// <param name="ctx">The source context for the new model.</param>
    protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
    {

        // The model stays typed as object, and each use casts it to TenantInfoModel. An instance
        // of another type throws InvalidCastException inside that member's try block and is only
        // logged.
        var model = updatedModel;
        // Each member is handled in its own try block, so a failure on one member leaves the
        // others to be reinitialized normally.
        try
        {
            // The IsEnabled check skips the log call entirely when trace logging is off.
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'RefreshToken' from the updated model.");
            }

            // A new bindable is created only when none exists. An existing RefreshToken bindable
            // is kept as it is and is not rebuilt from the new model's feed.
            if (this._refreshToken is null)
            {
                this._refreshToken = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>("RefreshToken", (((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).RefreshToken) ?? throw new global::System.NullReferenceException("The feed property 'RefreshToken' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception e)
        {
            // The exception is caught and only a warning is written. The exception object is not
            // passed to the logger, so the cause shows up nowhere else.
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'RefreshToken' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Same guarded pattern for the loading flag: trace first, then create the bindable only if
        // it is missing.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsTenantInfoLoading' from the updated model.");
            }

            // Because the field is non-null after the constructor, this branch runs only when the
            // constructor failed before reaching it.
            if (this._isTenantInfoLoading is null)
            {
                this._isTenantInfoLoading = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>("IsTenantInfoLoading", (((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).IsTenantInfoLoading) ?? throw new global::System.NullReferenceException("The feed property 'IsTenantInfoLoading' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsTenantInfoLoading' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Handles TenantInfo in the same way as the two feeds above, in its own isolated try
        // block.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'TenantInfo' from the updated model.");
            }

            // An existing TenantInfo bindable survives the swap, so the view keeps its current
            // binding target.
            if (this._tenantInfo is null)
            {
                this._tenantInfo = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.TenantAdmin.TenantInfoDto>(this.Property<global::Galtaro.Data.Dto.TenantAdmin.TenantInfoDto>("TenantInfo", (((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).TenantInfo) ?? throw new global::System.NullReferenceException("The feed property 'TenantInfo' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'TenantInfo' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Only logs for TakeOfflineAsync. The method reads Model at each call, and Model already
        // points at the new instance, so nothing needs rebuilding.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'TakeOfflineAsync' from the updated model.");
            }
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'TakeOfflineAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Commands, unlike the bindables, are always replaced, so each one closes over the new
        // model and its context.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GetCandidatesAsync' from the updated model.");
            }

            // The property setter is private, so only this method and the constructor replace the
            // command. Views pick up the new object when the update raises the all-properties
            // change.
            this.GetCandidatesAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetCandidatesAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
new()
{
Execute = async (reactive_commandParameter, reactive_ct)=> await ((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).GetCandidatesAsync()                }            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GetCandidatesAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Rebuilds GetTenantAccessAsync with the same non-null string check as the constructor, so
        // the parameter rules stay the same after a swap.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GetTenantAccessAsync' from the updated model.");
            }

            // The Execute lambda casts the captured model on every run, so it always calls the
            // instance passed to this method.
            this.GetTenantAccessAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetTenantAccessAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
new()
{
CanExecute = reactive_commandParameter => reactive_commandParameter is string&&(string)reactive_commandParameter is not null,
Execute = async (reactive_commandParameter, reactive_ct)=> await ((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).GetTenantAccessAsync((string)reactive_commandParameter!)                }            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GetTenantAccessAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Rebuilds OnboardAsync, keeping the IReadOnlyList<int> parameter check unchanged.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'OnboardAsync' from the updated model.");
            }

            this.OnboardAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnboardAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
new()
{
CanExecute = reactive_commandParameter => reactive_commandParameter is global::System.Collections.Generic.IReadOnlyList<int>&&(global::System.Collections.Generic.IReadOnlyList<int>)reactive_commandParameter is not null,
Execute = async (reactive_commandParameter, reactive_ct)=> await ((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).OnboardAsync((global::System.Collections.Generic.IReadOnlyList<int>)reactive_commandParameter!)                }            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'OnboardAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Only logs for SetCapabilityAsync, for the same reason as TakeOfflineAsync: it forwards
        // through Model at call time.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SetCapabilityAsync' from the updated model.");
            }
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SetCapabilityAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Rebuilds GetCapabilityEditorAsync, still requiring a boxed CapabilityEnum.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GetCapabilityEditorAsync' from the updated model.");
            }

            this.GetCapabilityEditorAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetCapabilityEditorAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
new()
{
CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum,
Execute = async (reactive_commandParameter, reactive_ct)=> await ((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).GetCapabilityEditorAsync((global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum)reactive_commandParameter!)                }            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GetCapabilityEditorAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Rebuilds RemoveCapabilityAsync with the same CapabilityEnum rule.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'RemoveCapabilityAsync' from the updated model.");
            }

            this.RemoveCapabilityAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RemoveCapabilityAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
new()
{
CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum,
Execute = async (reactive_commandParameter, reactive_ct)=> await ((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).RemoveCapabilityAsync((global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum)reactive_commandParameter!)                }            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'RemoveCapabilityAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Rebuilds the parameterless BackupToBlobAsync command against the new model.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'BackupToBlobAsync' from the updated model.");
            }

            this.BackupToBlobAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("BackupToBlobAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
new()
{
Execute = async (reactive_commandParameter, reactive_ct)=> await ((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).BackupToBlobAsync()                }            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'BackupToBlobAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Rebuilds BringOnlineAsync, which still takes no parameter and has no CanExecute.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'BringOnlineAsync' from the updated model.");
            }

            this.BringOnlineAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("BringOnlineAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
new()
{
Execute = async (reactive_commandParameter, reactive_ct)=> await ((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).BringOnlineAsync()                }            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'BringOnlineAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Rebuilds GetSandboxStatusAsync against the new model and context.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GetSandboxStatusAsync' from the updated model.");
            }

            this.GetSandboxStatusAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetSandboxStatusAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
new()
{
Execute = async (reactive_commandParameter, reactive_ct)=> await ((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).GetSandboxStatusAsync()                }            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GetSandboxStatusAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Rebuilds RequestSandboxProvisionAsync, keeping the rule that only an int parameter
        // enables it.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'RequestSandboxProvisionAsync' from the updated model.");
            }

            this.RequestSandboxProvisionAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RequestSandboxProvisionAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
new()
{
CanExecute = reactive_commandParameter => reactive_commandParameter is int,
Execute = async (reactive_commandParameter, reactive_ct)=> await ((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).RequestSandboxProvisionAsync((int)reactive_commandParameter!)                }            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'RequestSandboxProvisionAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Rebuilds RequestSandboxExtendAsync with the same int-only rule.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'RequestSandboxExtendAsync' from the updated model.");
            }

            this.RequestSandboxExtendAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RequestSandboxExtendAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
new()
{
CanExecute = reactive_commandParameter => reactive_commandParameter is int,
Execute = async (reactive_commandParameter, reactive_ct)=> await ((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).RequestSandboxExtendAsync((int)reactive_commandParameter!)                }            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'RequestSandboxExtendAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

        // Rebuilds the last command. A failure here is logged like the rest and leaves the
        // previous command in place.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'RequestSandboxDeleteAsync' from the updated model.");
            }

            this.RequestSandboxDeleteAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RequestSandboxDeleteAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
            {
new()
{
Execute = async (reactive_commandParameter, reactive_ct)=> await ((global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)model).RequestSandboxDeleteAsync()                }            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception e)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'RequestSandboxDeleteAsync' from the updated model, this member is unlikely to work properly.");
            }

        }

    }
    /// <summary>
    /// Raises the model's property name unchanged on this object, so a model change to "TenantInfo"
    /// notifies bindings on this class's TenantInfo. A null or empty name is passed through as
    /// well.
    /// </summary>
    private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        => this.RaisePropertyChanged(args.PropertyName);

    /// <summary>
    /// Casts the current model on every read, so it always returns the instance most recently set
    /// by the constructor or by __Reactive_UpdateModel.
    /// </summary>
    public global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel Model => (global::TenantAdmin.Presentation.TenantInfo.TenantInfoModel)__reactiveModel!;

    /// <summary>
    /// Backing bindable for RefreshToken. It is set in the constructor and set again during
    /// reinitialization only if it is null.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _refreshToken { get; set; }

    /// <summary>
    /// Reads and writes go through the bindable, so setting RefreshToken from the view updates the
    /// state built from the model's feed instead of a local field.
    /// </summary>
    public int RefreshToken
    {
        get => this._refreshToken.GetValue();
        set => this._refreshToken.SetValue(value);
    }

    /// <summary>
    /// Backing bindable for IsTenantInfoLoading. It follows the same creation rules as
    /// _refreshToken.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isTenantInfoLoading { get; set; }

    /// <summary>
    /// Bound like RefreshToken. Reading it asks the bindable for the current value of the loading
    /// state.
    /// </summary>
    public bool IsTenantInfoLoading
    {
        get => this._isTenantInfoLoading.GetValue();
        set => this._isTenantInfoLoading.SetValue(value);
    }

    /// <summary>
    /// Backing bindable for TenantInfo, keyed "TenantInfo" so notifications from the state match
    /// the public name.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.TenantAdmin.TenantInfoDto> _tenantInfo { get; set; }

    /// <summary>
    /// Getting returns the current TenantInfoDto from the bindable, and setting pushes a new value
    /// into the state.
    /// </summary>
    public global::Galtaro.Data.Dto.TenantAdmin.TenantInfoDto TenantInfo
    {
        get => this._tenantInfo.GetValue();
        set => this._tenantInfo.SetValue(value);
    }

    /// <summary>
    /// A plain method rather than a command. It forwards both arguments and returns the model's
    /// TenantLifecycleResultDto task unchanged, so the caller awaits the result directly.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.TenantAdmin.TenantLifecycleResultDto> TakeOfflineAsync(string confirmedName, string? password)
    => this.Model.TakeOfflineAsync(confirmedName, password);

    /// <summary>
    /// Set in the constructor and again on a model swap. Its Execute ignores the command parameter.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand GetCandidatesAsync { get; private set; }

    /// <summary>
    /// Enabled only for a non-null string parameter, which is passed to the model.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand GetTenantAccessAsync { get; private set; }

    /// <summary>
    /// Enabled only for an IReadOnlyList&lt;int&gt; parameter, which is passed to the model's
    /// onboarding call.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand OnboardAsync { get; private set; }

    /// <summary>
    /// A plain method that forwards the capability and the optional payload to the current model
    /// and returns its task.
    /// </summary>
    public global::System.Threading.Tasks.Task SetCapabilityAsync(global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum capability, string? payload)
    => this.Model.SetCapabilityAsync(capability, payload);

    /// <summary>
    /// Enabled only for a boxed CapabilityEnum parameter.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand GetCapabilityEditorAsync { get; private set; }

    /// <summary>
    /// Enabled only for a boxed CapabilityEnum parameter, which it passes to the model's removal
    /// call.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand RemoveCapabilityAsync { get; private set; }

    /// <summary>
    /// Parameterless command. Its setter is private, so only construction and reinitialization
    /// assign it.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand BackupToBlobAsync { get; private set; }

    /// <summary>
    /// Parameterless command that calls the model's BringOnlineAsync.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand BringOnlineAsync { get; private set; }

    /// <summary>
    /// Parameterless command that calls the model's GetSandboxStatusAsync.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand GetSandboxStatusAsync { get; private set; }

    /// <summary>
    /// Enabled only for a boxed int parameter.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand RequestSandboxProvisionAsync { get; private set; }

    /// <summary>
    /// Enabled only for a boxed int parameter, which it passes to the extend call.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand RequestSandboxExtendAsync { get; private set; }

    /// <summary>
    /// Parameterless command. It is assigned last in the constructor, so it stays null if any feed
    /// check threw first.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand RequestSandboxDeleteAsync { get; private set; }

}
