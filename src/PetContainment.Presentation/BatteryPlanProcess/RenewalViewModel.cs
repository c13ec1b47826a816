/*
 * Exposes a RenewalModel to data binding: each model feed is wrapped in a bindable property whose
 * getter and setter go through that feed, and the model's SendNoticesAsync method is exposed as an
 * async command. Both public constructors build the model from their arguments and pass it to the
 * protected constructor. That constructor puts the model and this view model in one source
 * context, registers the model for disposal, and creates every member. When an updated model is
 * swapped in, __Reactive_UpdateModel moves the back-reference and the change subscription over,
 * builds any member that is still null from the new model through dynamic access, and then
 * notifies that all properties changed.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.PetContainment;
using Uno.Extensions.Reactive;
using Microsoft.Extensions.Logging;
using Galtaro.Shell.Services.Caching;
using Uno.Extensions.Reactive.Bindings;
using System;
#pragma warning disable CS8019 // Unnecessary using directive
using Uno.Extensions.Reactive.Commands;
#pragma warning restore CS8019 // Unnecessary using directive
using global::PetContainment.Presentation.BatteryPlanProcess;

namespace PetContainment.Presentation.BatteryPlanProcess;

/// <summary>
/// The current model is held as an untyped object so that a replacement of another runtime type can
/// take its place. Members of a replacement are therefore reached through dynamic rather than
/// through RenewalModel.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel))]
public class RenewalViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    /// <summary>
    /// The current model. It is set in the protected constructor and replaced in
    /// __Reactive_UpdateModel. The Model property casts it back to RenewalModel.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected object? __reactiveModel;
    /// <summary>
    /// The constructor arguments, each stored with its type and name in parameter order. This stays
    /// null unless hot-reload support includes feed state. When it is set,
    /// __Reactive_GetModelArguments returns it in place of the base result.
    /// </summary>
    private global::System.ValueTuple<global::System.Type, string, object>[]? __reactiveModelArgs;
    
    /// <summary>
    /// Builds a RenewalModel from only the process date state and the company-id feed. None of the
    /// client, cache or logger dependencies is passed.
    /// </summary>
    public RenewalViewModel(global::Uno.Extensions.Reactive.IState<global::System.DateTimeOffset> processDate, global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<int>> selectedCompanyIds) : this(new global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel(processDate, selectedCompanyIds))
    {
        // The arguments are recorded only when feed-state hot reload is in effect, so otherwise no
        // array is allocated.
        if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.FeedState))
        {
            __reactiveModelArgs = new global::System.ValueTuple<global::System.Type, string, object>[]
            {
                (typeof(global::Uno.Extensions.Reactive.IState<global::System.DateTimeOffset>), "processDate", processDate),
                (typeof(global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<int>>), "selectedCompanyIds", selectedCompanyIds),
            };
        }
    }

    /// <summary>
    /// Same as the two-argument constructor, but also passes the API client, cache service and
    /// logger into the model. All five arguments are recorded, in parameter order.
    /// </summary>
    public RenewalViewModel(global::Uno.Extensions.Reactive.IState<global::System.DateTimeOffset> processDate, global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<int>> selectedCompanyIds, global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.Caching.ICacheService cacheService, global::Microsoft.Extensions.Logging.ILogger<global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel> logger) : this(new global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel(processDate, selectedCompanyIds, client, cacheService, logger))
    {
        if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.FeedState))
        {
            __reactiveModelArgs = new global::System.ValueTuple<global::System.Type, string, object>[]
            {
                (typeof(global::Uno.Extensions.Reactive.IState<global::System.DateTimeOffset>), "processDate", processDate),
                (typeof(global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<int>>), "selectedCompanyIds", selectedCompanyIds),
                (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
                (typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cacheService", cacheService),
                (typeof(global::Microsoft.Extensions.Logging.ILogger<global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel>), "logger", logger),
            };
        }
    }

    /// <summary>
    /// Wires a ready model into this view model. Every public constructor ends up here. A subclass
    /// calling this constructor directly leaves the argument record null.
    /// </summary>
    protected RenewalViewModel(global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel model)
    {
        // The source context is fetched from the model first, so the list state and the command
        // created below belong to it. It is then attached to this view model as well.
        var __reactiveSourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
        global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __reactiveSourceContext);
        // The model's disposal is tied to this view model's disposal.
        RegisterDisposable(model);
        __reactiveModel = model;
        // Sets the back-reference from the model to this view model. __Reactive_UpdateModel clears
        // it on a replaced model and sets it on the new one.
        model.__reactiveBindableViewModel = this;
        // Each bindable wraps one model feed under the matching property name. A null feed stops
        // construction with a NullReferenceException, so the model must assign every public feed
        // in its own constructor.
        _processDate = new(Property<global::System.DateTimeOffset>(nameof(ProcessDate), (model.ProcessDate) ?? throw new global::System.NullReferenceException("The feed property 'ProcessDate' is null. Public feeds fields must be initialized in the constructor.")));
        _selectedCompanyIds = new(Property<global::System.Collections.Generic.IReadOnlyList<int>>(nameof(SelectedCompanyIds), (model.SelectedCompanyIds) ?? throw new global::System.NullReferenceException("The feed property 'SelectedCompanyIds' is null. Public feeds fields must be initialized in the constructor.")));
        _isVisible = new(Property<global::System.Boolean>(nameof(IsVisible), (model.IsVisible) ?? throw new global::System.NullReferenceException("The feed property 'IsVisible' is null. Public feeds fields must be initialized in the constructor.")));
        _isBusy = new(Property<global::System.Boolean>(nameof(IsBusy), (model.IsBusy) ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
        _statusMessage = new(Property<global::System.String?>(nameof(StatusMessage), (model.StatusMessage) ?? throw new global::System.NullReferenceException("The feed property 'StatusMessage' is null. Public feeds fields must be initialized in the constructor.")));
        _templates = new(Property<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>>(nameof(Templates), (model.Templates) ?? throw new global::System.NullReferenceException("The feed property 'Templates' is null. Public feeds fields must be initialized in the constructor.")));
        _channels = new(Property<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>>(nameof(Channels), (model.Channels) ?? throw new global::System.NullReferenceException("The feed property 'Channels' is null. Public feeds fields must be initialized in the constructor.")));
        // The selected template and channel are exposed as BindablePickerItemViewModel instances
        // built over the model's feeds, not as plain values.
        SelectedTemplate = new(Property<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>(nameof(SelectedTemplate), (model.SelectedTemplate) ?? throw new global::System.NullReferenceException("The feed field 'SelectedTemplate' is null. Public feeds fields must be initialized in the constructor.")));
        SelectedChannel = new(Property<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>(nameof(SelectedChannel), (model.SelectedChannel) ?? throw new global::System.NullReferenceException("The feed field 'SelectedChannel' is null. Public feeds fields must be initialized in the constructor.")));
        // The model's int[] feed becomes a list feed of its elements, backed by a list state taken
        // from the shared context. For example, a value {4, 9} becomes a list of the two items 4
        // and 9.
        SelectedEntityIds = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::System.Int32>(nameof(SelectedEntityIds), __reactiveSourceContext.GetOrCreateListState(((model.SelectedEntityIds) ?? throw new global::System.NullReferenceException("The list feed property 'SelectedEntityIds' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<int[], int>()));
        _items = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProcessDto>>(nameof(Items), (model.Items) ?? throw new global::System.NullReferenceException("The feed property 'Items' is null. Public feeds fields must be initialized in the constructor.")));
        // There is a single command configuration, and errors go to Command.DefaultErrorHandler.
        // The command uses the same source context as the feeds.
        SendNoticesAsync = new AsyncCommand(nameof(SendNoticesAsync), new[]
        {
            new CommandConfig
            {
                // The command parameter and cancellation token are ignored. The command just
                // awaits the model's SendNoticesAsync.
                Execute = async (reactive_commandParameter, reactive_ct) => await model.SendNoticesAsync(),
            },
        }, Command.DefaultErrorHandler, __reactiveSourceContext);
        // Model change events are forwarded only when the model implements INotifyPropertyChanged.
        // Otherwise there is no subscription.
        if (model is global::System.ComponentModel.INotifyPropertyChanged __bindableModel)
        {
            __bindableModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
    }

    /// <summary>
    /// Returns the recorded arguments when they were captured. When they were not, for example
    /// because hot reload does not cover feed state or the protected constructor was used directly,
    /// it falls back to the base result.
    /// </summary>
    protected override (global::System.Type type, string name, object instance)[] __Reactive_GetModelArguments()
    {
        return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
    }

    /// <summary>
    /// Replaces the model. The old model is detached before the new one is wired in, and null
    /// members are built before bindable properties are patched. The final notification comes last,
    /// so bindings re-read values only once everything points at the new model.
    /// </summary>
    protected sealed override void __Reactive_UpdateModel(object updatedModel)
    {
        // The old model is kept in a local because both its back-reference and its event
        // subscription must be undone after the field has been overwritten.
        var __reactiveOldModel = __reactiveModel;
        __reactiveModel = updatedModel;
        if (__reactiveOldModel is not null)
        {
            ((dynamic)__reactiveOldModel).__reactiveBindableViewModel = null;
            // Unsubscribing stops the replaced model from raising change events on this view
            // model.
            if (__reactiveOldModel is global::System.ComponentModel.INotifyPropertyChanged __oldModel)
            {
                __oldModel.PropertyChanged -= __Reactive_OnModelPropertyChanged;
            }
        }
        ((dynamic)updatedModel).__reactiveBindableViewModel = this;
        // This cast throws InvalidCastException if the updated model does not implement
        // IAsyncDisposable.
        RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
        // Uses the updated model's own source context, not the one taken at construction.
        __Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
        // Runs after the initialization step, so any member that was still null has been created
        // before patching.
        __Reactive_TryPatchBindableProperties(__reactiveOldModel, updatedModel);
        // Subscribes the new model only after it is fully wired, so its change events reach a view
        // model that already points at it.
        if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged __updatedModel)
        {
            __updatedModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
        // An empty property name tells listeners that every property may have changed.
        RaisePropertyChanged(string.Empty);
    }

    /// <summary>
    /// Each member is handled in its own try block, so one failure is logged as a warning and the
    /// others still initialize. Because of ??=, a member that already exists is kept and only null
    /// members are built from the updated model. The command is the one member rebuilt every time.
    /// </summary>
    protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
    {
        try
        {
            // The trace level is checked before logging, so the message is produced only when
            // trace output is enabled.
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ProcessDate' from the updated model.");
            }
            // The feed is read through dynamic and cast to the expected feed type. A missing
            // member, a wrong type or a null feed throws, and the catch below logs it.
            _processDate ??= new(Property<global::System.DateTimeOffset>(nameof(ProcessDate), (global::Uno.Extensions.Reactive.IFeed<global::System.DateTimeOffset>)((dynamic)updatedModel).ProcessDate ?? throw new global::System.NullReferenceException("The feed property 'ProcessDate' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ProcessDate' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedCompanyIds' from the updated model.");
            }
            // Same pattern as ProcessDate. An existing bindable is kept, so it stays tied to the
            // feed it was first built on.
            _selectedCompanyIds ??= new(Property<global::System.Collections.Generic.IReadOnlyList<int>>(nameof(SelectedCompanyIds), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<int>>)((dynamic)updatedModel).SelectedCompanyIds ?? throw new global::System.NullReferenceException("The feed property 'SelectedCompanyIds' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedCompanyIds' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsVisible' from the updated model.");
            }
            _isVisible ??= new(Property<global::System.Boolean>(nameof(IsVisible), (global::Uno.Extensions.Reactive.IFeed<global::System.Boolean>)((dynamic)updatedModel).IsVisible ?? throw new global::System.NullReferenceException("The feed property 'IsVisible' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsVisible' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
            }
            _isBusy ??= new(Property<global::System.Boolean>(nameof(IsBusy), (global::Uno.Extensions.Reactive.IFeed<global::System.Boolean>)((dynamic)updatedModel).IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'StatusMessage' from the updated model.");
            }
            _statusMessage ??= new(Property<global::System.String?>(nameof(StatusMessage), (global::Uno.Extensions.Reactive.IFeed<global::System.String?>)((dynamic)updatedModel).StatusMessage ?? throw new global::System.NullReferenceException("The feed property 'StatusMessage' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'StatusMessage' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Templates' from the updated model.");
            }
            // Same pattern: only a null bindable is rebuilt from the new model's Templates feed.
            _templates ??= new(Property<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>>(nameof(Templates), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>>)((dynamic)updatedModel).Templates ?? throw new global::System.NullReferenceException("The feed property 'Templates' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Templates' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Channels' from the updated model.");
            }
            _channels ??= new(Property<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>>(nameof(Channels), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>>)((dynamic)updatedModel).Channels ?? throw new global::System.NullReferenceException("The feed property 'Channels' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Channels' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedTemplate' from the updated model.");
            }
            // SelectedTemplate is assigned directly instead of through a backing bindable, but
            // follows the same rule of being built only when null.
            SelectedTemplate ??= new(Property<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>(nameof(SelectedTemplate), (global::Uno.Extensions.Reactive.IFeed<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>)((dynamic)updatedModel).SelectedTemplate ?? throw new global::System.NullReferenceException("The feed field 'SelectedTemplate' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedTemplate' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedChannel' from the updated model.");
            }
            SelectedChannel ??= new(Property<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>(nameof(SelectedChannel), (global::Uno.Extensions.Reactive.IFeed<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>)((dynamic)updatedModel).SelectedChannel ?? throw new global::System.NullReferenceException("The feed field 'SelectedChannel' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedChannel' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedEntityIds' from the updated model.");
            }
            // Casts the member to IFeed<int[]> before converting it to a list feed. The list state
            // comes from the context passed in, not from the construction context.
            SelectedEntityIds ??= global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::System.Int32>(nameof(SelectedEntityIds), ctx.GetOrCreateListState(((global::Uno.Extensions.Reactive.IFeed<int[]>)((dynamic)updatedModel).SelectedEntityIds ?? throw new global::System.NullReferenceException("The list feed property 'SelectedEntityIds' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<int[], int>()));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedEntityIds' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Items' from the updated model.");
            }
            // Same pattern as the other feeds. The Items bindable is rebuilt only when it is null.
            _items ??= new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProcessDto>>(nameof(Items), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProcessDto>>)((dynamic)updatedModel).Items ?? throw new global::System.NullReferenceException("The feed property 'Items' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Items' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SendNoticesAsync' from the updated model.");
            }
            // The updated model is captured in a local, so this command keeps calling
            // SendNoticesAsync on that model until the next swap replaces the command.
            var model = updatedModel;
            // Unlike the bindables, the command is replaced on every update. This keeps it
            // targeting the newest model.
            SendNoticesAsync = new AsyncCommand(nameof(SendNoticesAsync), new[]
            {
                new CommandConfig
                {
                    // Dispatch is dynamic because the model is typed as object here. The model
                    // therefore needs a parameterless SendNoticesAsync that returns an awaitable.
                    Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)model).SendNoticesAsync(),
                },
            }, Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SendNoticesAsync' from the updated model, this member is unlikely to work properly.");
            }
        }
    }

    /// <summary>
    /// Re-raises each model change under the same property name. A null or empty name passes
    /// through unchanged, which listeners read as a change to every property.
    /// </summary>
    private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
    {
        RaisePropertyChanged(args.PropertyName);
    }

    /// <summary>Gets the current <see cref="global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel" />.</summary>
    public global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel Model => (global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel)__reactiveModel!;

    /// <summary>
    /// The setter is private so that __Reactive_BindableInitializeForUpdatedModel can assign it
    /// when it is null.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset> _processDate { get; set; }

    /// <summary>Gets or sets the 'ProcessDate'.</summary>
    public global::System.DateTimeOffset ProcessDate
    {
        // The getter reads the value held by the bindable for the ProcessDate state. The setter
        // writes back through the same bindable.
        get => _processDate.GetValue();
        set => _processDate.SetValue(value);
    }
    
    /// <summary>
    /// Backing bindable over the model's SelectedCompanyIds feed. It is created in the constructor,
    /// or on an update when it is null.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<int>> _selectedCompanyIds { get; set; }

    /// <summary>Gets or sets the 'SelectedCompanyIds'.</summary>
    public global::System.Collections.Generic.IReadOnlyList<int> SelectedCompanyIds
    {
        get => _selectedCompanyIds.GetValue();
        set => _selectedCompanyIds.SetValue(value);
    }
    
    /// <summary>
    /// Backing bindable over the model's IsVisible feed.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isVisible { get; set; }

    /// <summary>Gets or sets the 'IsVisible'.</summary>
    public bool IsVisible
    {
        get => _isVisible.GetValue();
        set => _isVisible.SetValue(value);
    }
    
    /// <summary>
    /// Backing bindable over the model's IsBusy feed.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }

    /// <summary>Gets or sets the 'IsBusy'.</summary>
    public bool IsBusy
    {
        get => _isBusy.GetValue();
        set => _isBusy.SetValue(value);
    }
    
    /// <summary>
    /// Backing bindable over the model's StatusMessage feed.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _statusMessage { get; set; }

    /// <summary>Gets or sets the 'StatusMessage'.</summary>
    public string StatusMessage
    {
        get => _statusMessage.GetValue();
        set => _statusMessage.SetValue(value);
    }
    
    /// <summary>
    /// Backing bindable over the model's Templates feed of picker items.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>> _templates { get; set; }

    /// <summary>Gets or sets the 'Templates'.</summary>
    public global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem> Templates
    {
        get => _templates.GetValue();
        set => _templates.SetValue(value);
    }
    
    /// <summary>
    /// Backing bindable over the model's Channels feed of picker items.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem>> _channels { get; set; }

    /// <summary>Gets or sets the 'Channels'.</summary>
    public global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.PickerItem> Channels
    {
        get => _channels.GetValue();
        set => _channels.SetValue(value);
    }
    
    /// <summary>
    /// Set in the constructor, or on a model update when it is null. DynamicDependency keeps the
    /// public properties of BindablePickerItemViewModel from being trimmed away.
    /// </summary>
    public global::PetContainment.Presentation.BatteryPlanProcess.BindablePickerItemViewModel SelectedTemplate
    {
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::PetContainment.Presentation.BatteryPlanProcess.BindablePickerItemViewModel))]
        get;
        private set;
    }

    /// <summary>
    /// Set the same way as SelectedTemplate, over the model's SelectedChannel feed.
    /// </summary>
    public global::PetContainment.Presentation.BatteryPlanProcess.BindablePickerItemViewModel SelectedChannel
    {
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::PetContainment.Presentation.BatteryPlanProcess.BindablePickerItemViewModel))]
        get;
        private set;
    }

    /// <summary>
    /// Exposed as a list feed rather than a bindable value, backed by the list state built from the
    /// model's int[] feed.
    /// </summary>
    public global::Uno.Extensions.Reactive.IListFeed<int> SelectedEntityIds
    {
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(int))]
        get;
        private set;
    }
    
    /// <summary>
    /// Backing bindable over the model's Items feed of ProcessDto records.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProcessDto>> _items { get; set; }

    /// <summary>Gets or sets the 'Items'.</summary>
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProcessDto> Items
    {
        // Reads through the Items bindable. Assigning writes through the same bindable.
        get => _items.GetValue();
        set => _items.SetValue(value);
    }
    
    /// <summary>Gets the default command 'SendNoticesAsync'.</summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand SendNoticesAsync { get; private set; }
}
