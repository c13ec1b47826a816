/*
 * Wraps a reactive model so a view can bind to it. The public constructor builds the model from a
 * cache service and a company context. The protected constructor then turns each of the model's
 * four feeds into a Bindable property and its company-switching method into an AsyncCommand, all
 * sharing the model's source context. Property changes raised by the model are passed on to the
 * view under the same name. When hot reload supplies an updated model, __Reactive_UpdateModel
 * detaches the old instance, rebinds members to the new one through dynamic access, patches
 * properties and announces that everything changed.
 */
using System;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Galtaro.Shell.Services.Caching;

namespace QuickBooksOnline.Presentation;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[Bindable(typeof(QuickBooksOnlineModel))]
public partial class QuickBooksOnlineViewModel : BindableViewModelBase
{
    /// <summary>
    /// Chains to the protected constructor first, so the model is already bound before the argument
    /// array is stored. The array is kept only when hot-reload support includes model changes;
    /// otherwise __reactiveModelArgs stays null and the base class supplies the arguments.
    /// </summary>
    public QuickBooksOnlineViewModel(ICacheService cacheService, IQboCompanyContext companyContext)
        : this(new QuickBooksOnlineModel(cacheService, companyContext))
    {
        // Keep the model ctor arguments so hot-reload can rebuild the model
        if (FeedConfiguration.EffectiveHotReload.HasFlag(HotReloadSupport.ModelChanges))
        {
            // Each entry pairs a parameter type, its name in the model constructor and the
            // instance that was passed in, so the model can be rebuilt with the same dependencies.
            __reactiveModelArgs = new[]
            {
                (typeof(ICacheService), "cacheService", (object)cacheService),
                (typeof(IQboCompanyContext), "companyContext", (object)companyContext),
            };
        }
    }

    protected QuickBooksOnlineViewModel(QuickBooksOnlineModel model)
    {
        // The view model reuses the model's source context, so the feeds and the command below run
        // in the same context as the model.
        var ctx = SourceContext.GetOrCreate(model);
        SourceContext.Set(this, ctx);
        RegisterDisposable(model);    // Ensure the model will be disposed from the ViewModel
        __reactiveModel = model;      // Save the existing model instance
        // Back-reference from the model to this view model; __Reactive_UpdateModel clears it on
        // the old model and sets it on the new one.
        model.__reactiveBindableViewModel = this;
        // Each feed is wrapped through Property under the matching name. A null feed throws at
        // once, so the model must create its feeds in its own constructor before this runs.
        _companies = new(Property("Companies", model.Companies ?? throw new NullReferenceException($"The feed property 'Companies' is null. Public feeds fields must be initialized in the constructor.")));
        _currentJobId = new(Property("CurrentJobId", model.CurrentJobId ?? throw new NullReferenceException($"The feed property 'CurrentJobId' is null. Public feeds fields must be initialized in the constructor.")));
        _isNavLoading = new(Property("IsNavLoading", model.IsNavLoading ?? throw new NullReferenceException($"The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
        _isContentLoading = new(Property("IsContentLoading", model.IsContentLoading ?? throw new NullReferenceException($"The feed property 'IsContentLoading' is null. Public feeds fields must be initialized in the constructor.")));
        // CanExecute uses a pattern test that only matches a boxed int, so a null parameter makes
        // the command non-executable even though the model method accepts int?. The cancellation
        // token is passed through, and exceptions go to Command.DefaultErrorHandler.
        SetActiveCompanyAsync = new AsyncCommand("SetActiveCompanyAsync", new CommandConfig
        {
            CanExecute = (reactive_commandParameter) => reactive_commandParameter is int? ,
            Execute = async (reactive_commandParameter, reactive_ct) => await model.SetActiveCompanyAsync((int?)reactive_commandParameter, reactive_ct),
        },
        Command.DefaultErrorHandler, ctx);
        // If available, monitor the model for any property changed
        if(model is INotifyPropertyChanged observableModel)
        {
            observableModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
    }
}

// Extend the ViewModel for hot-reload support
partial class QuickBooksOnlineViewModel
{
    /// <summary>
    /// Returns the arguments saved by the public constructor, or falls back to the base
    /// implementation when hot-reload model changes were off and nothing was saved.
    /// </summary>
    protected override (Type type, string name, object value)[] __Reactive_GetModelArguments()
        => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

    // Called when the hot-reload switches to a new updated type
    protected sealed override void __Reactive_UpdateModel(object updatedModel)
    {
        var currentModel = __reactiveModel;
        // The field is switched before cleanup, so Model and the rebinding below already see the
        // updated instance.
        __reactiveModel = updatedModel;
        // Cleanup the current model and register to the updated one
        if(currentModel is not null)
        {
            ((dynamic)currentModel).__reactiveBindableViewModel = null;
            if(currentModel is INotifyPropertyChanged observableModel)
            {
                observableModel.PropertyChanged -= __Reactive_OnModelPropertyChanged;
            }
        }

        ((dynamic)updatedModel).__reactiveBindableViewModel = this;
        // The updated model must implement IAsyncDisposable, or this cast throws before any
        // rebinding happens.
        RegisterDisposable((IAsyncDisposable)updatedModel);
        // Rerun the initialization for all Bindable, using the updated model instance as a source
        __Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));
        // Try to patch, in one operation, all properties of this instance / (if changed) the new instance
        __Reactive_TryPatchBindableProperties(currentModel, updatedModel);
        // Register to the updated instance changes notifications
        if(updatedModel is INotifyPropertyChanged updatedObservableModel)
        {
            updatedObservableModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }

        // An empty property name tells binding consumers that every property may have changed, so
        // all bindings re-read their values.
        RaisePropertyChanged(""); // Notify consumers that all properties has changed
    }

    // Helper method to bind all members from the provided model
    protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
    {
        // Each member is rebound inside its own try block, so one member that cannot be bound on
        // the updated model is only logged as a warning while the others still rebind.
        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'Companies' from the updated model.");
            }
            // The feed is bound only when the backing Bindable is still null. Bindables created in
            // the constructor are kept, so for them this block only logs.
            if (_companies is null)
            {
                // The dynamic member is cast to the expected feed type. A member that is missing
                // or has another type throws here, and the catch below turns that into a warning.
                _companies = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>("Companies", ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>)(((dynamic)updatedModel).Companies)) ?? throw new NullReferenceException($"The feed property 'Companies' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'Companies' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'CurrentJobId' from the updated model.");
            }
            if (_currentJobId is null)
            {
                _currentJobId = new(Property<global::System.Guid?>("CurrentJobId", ((global::Uno.Extensions.Reactive.IFeed<global::System.Guid?>)(((dynamic)updatedModel).CurrentJobId)) ?? throw new NullReferenceException($"The feed property 'CurrentJobId' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'CurrentJobId' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsNavLoading' from the updated model.");
            }
            if (_isNavLoading is null)
            {
                _isNavLoading = new(Property<bool>("IsNavLoading", ((global::Uno.Extensions.Reactive.IFeed<bool>)(((dynamic)updatedModel).IsNavLoading)) ?? throw new NullReferenceException($"The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsNavLoading' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsContentLoading' from the updated model.");
            }
            if (_isContentLoading is null)
            {
                _isContentLoading = new(Property<bool>("IsContentLoading", ((global::Uno.Extensions.Reactive.IFeed<bool>)(((dynamic)updatedModel).IsContentLoading)) ?? throw new NullReferenceException($"The feed property 'IsContentLoading' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsContentLoading' from the updated model, this member is unlikely to work properly.");
            }
        }
        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'SetActiveCompanyAsync' from the updated model.");
            }
            // Unlike the feeds, the command is rebuilt on every update, so execution goes through
            // dynamic dispatch to the updated model's method.
            SetActiveCompanyAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetActiveCompanyAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig
            {
                CanExecute = (reactive_commandParameter) => reactive_commandParameter is int? ,
                Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)updatedModel).SetActiveCompanyAsync((int?)reactive_commandParameter, reactive_ct),
            }, Command.DefaultErrorHandler, ctx);
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'SetActiveCompanyAsync' from the updated model, this member is unlikely to work properly.");
            }
        }
    }

    // Monitor the model updates to keep the ViewModel in sync.
    private void __Reactive_OnModelPropertyChanged(global::System.Object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
    {
        // The model's property name is relayed unchanged, so a model property only refreshes the
        // view when its name matches a property of this class.
        RaisePropertyChanged(args.PropertyName);
    }
}

// Bindable section
partial class QuickBooksOnlineViewModel
{
    /// <summary>
    /// Typed as object so hot reload can store a model of a different runtime type in it.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected object? __reactiveModel;
    // Model ctor arguments in case we need hot-reload support
    private (Type type, string name, object value)[]? __reactiveModelArgs;

    /// <summary>
    /// Casts the stored instance back, so this getter only succeeds while the current model is
    /// still a QuickBooksOnlineModel.
    /// </summary>
    public QuickBooksOnlineModel Model => (QuickBooksOnlineModel)__reactiveModel!;

    /// <summary>
    /// The getter reads the Bindable's current value and the setter pushes a new value into it; the
    /// backing field is non-null once the constructor has run.
    /// </summary>
    private Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>> _companies { get; set; } = default!;
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto> Companies
    {
        get => _companies.GetValue();
        set => _companies.SetValue(value);
    }

    private Bindable<global::System.Guid?> _currentJobId { get; set; } = default!;
    public global::System.Guid? CurrentJobId
    {
        get => _currentJobId.GetValue();
        set => _currentJobId.SetValue(value);
    }

    private Bindable<bool> _isNavLoading { get; set; } = default!;
    public bool IsNavLoading
    {
        get => _isNavLoading.GetValue();
        set => _isNavLoading.SetValue(value);
    }

    private Bindable<bool> _isContentLoading { get; set; } = default!;
    public bool IsContentLoading
    {
        get => _isContentLoading.GetValue();
        set => _isContentLoading.SetValue(value);
    }

    /// <summary>
    /// The setter is private but not read-only, because
    /// __Reactive_BindableInitializeForUpdatedModel replaces the command on each model update.
    /// </summary>
    public IAsyncCommand SetActiveCompanyAsync { get; private set; } = default!;

}
