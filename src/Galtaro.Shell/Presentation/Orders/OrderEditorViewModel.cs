using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders;

namespace Galtaro.Shell.Presentation.Orders;

[Uno.Extensions.Reactive.Bindings.Bindable(typeof(OrderEditorModel))]
[GeneratedCode("ViewModelGenTool_3", "3")]
public class OrderEditorViewModel : BindableViewModelBase
{
    public OrderEditorViewModel(IGaltaroClient client) : this(new OrderEditorModel(client))
    {
        if ((FeedConfiguration.EffectiveHotReload & HotReloadSupport.Constructor) != 0)
        {
            __reactiveModelArgs = new (Type, string, object?)[] { (typeof(IGaltaroClient), "client", client) };
        }
    }

    protected OrderEditorViewModel(OrderEditorModel model)
    {
        var sourceContext = SourceContext.GetOrCreate(model);
        SourceContext.Set(this, sourceContext);
        RegisterDisposable(model);
        __reactiveModel = model;
        model.__reactiveBindableViewModel = this;
        _order ??= new Bindable<OrderInformationDto>(Property<OrderInformationDto>("Order",
            model.Order ?? throw new NullReferenceException("The feed property 'Order' is null. Public feeds fields must be initialized in the constructor.")));
        // HasMemo (the header's Add Notes / edit pencil / memo box visibility) follows the order.
        PropertyChanged += (_, e) => { if (e.PropertyName == "Order") { _addingMemo = false; RaisePropertyChanged(nameof(HasMemo)); } };
        _lastErrorTitle ??= new Bindable<string>(Property<string>("LastErrorTitle",
            model.LastErrorTitle ?? throw new NullReferenceException("The feed property 'LastErrorTitle' is null. Public feeds fields must be initialized in the constructor.")));
        _lastError ??= new Bindable<string>(Property<string>("LastError",
            model.LastError ?? throw new NullReferenceException("The feed property 'LastError' is null. Public feeds fields must be initialized in the constructor.")));
        _isSaving ??= new Bindable<bool>(Property<bool>("IsSaving",
            model.IsSaving ?? throw new NullReferenceException("The feed property 'IsSaving' is null. Public feeds fields must be initialized in the constructor.")));
        _isLoading ??= new Bindable<bool>(Property<bool>("IsLoading",
            model.IsLoading ?? throw new NullReferenceException("The feed property 'IsLoading' is null. Public feeds fields must be initialized in the constructor.")));
        LoadOrderAsync =
            new AsyncCommand("LoadOrderAsync",
                new[]
                {
                    new CommandConfig
                    {
                        CanExecute = static reactive_commandParameter => reactive_commandParameter is null or int,
                        Execute = async (reactive_commandParameter, reactive_ct) =>
                        {
                            var reactive_typedParameter = (int?)reactive_commandParameter;
                            var reactive_ctInner_CommandConfig = reactive_ct;
                            await model.LoadOrderAsync(reactive_typedParameter, reactive_ctInner_CommandConfig);
                            return;
                        },
                    },
                }, Command.DefaultErrorHandler, sourceContext);
        PatchAsync =
            new AsyncCommand("PatchAsync",
                new[]
                {
                    new CommandConfig
                    {
                        CanExecute = static reactive_commandParameter => reactive_commandParameter is OrderPatchRequestDto reactive_value
                                                                         && reactive_value != null,
                        Execute = async (reactive_commandParameter, reactive_ct) =>
                        {
                            var reactive_typedParameter = (OrderPatchRequestDto)reactive_commandParameter;
                            var reactive_ctInner_CommandConfig = reactive_ct;
                            await model.PatchAsync(reactive_typedParameter, reactive_ctInner_CommandConfig);
                            return;
                        },
                    },
                }, Command.DefaultErrorHandler, sourceContext);
        PostAsync =
            new AsyncCommand("PostAsync",
                new[]
                {
                    new CommandConfig
                    {
                        Execute = async (reactive_commandParameter, reactive_ct) =>
                        {
                            await model.PostAsync(reactive_ct);
                            return;
                        },
                    },
                }, Command.DefaultErrorHandler, sourceContext);
        UnpostAsync =
            new AsyncCommand("UnpostAsync",
                new[]
                {
                    new CommandConfig
                    {
                        Execute = async (reactive_commandParameter, reactive_ct) =>
                        {
                            await model.UnpostAsync(reactive_ct);
                            return;
                        },
                    },
                }, Command.DefaultErrorHandler, sourceContext);
        if (model is INotifyPropertyChanged reactive_implINotifyPropertyChanged)
        {
            reactive_implINotifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
    }

    protected override (Type Type, string Name, object? Value)[] __Reactive_GetModelArguments()
        => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

    protected sealed override void __Reactive_UpdateModel(object updatedModel)
    {
        var previousModel = __reactiveModel;
        __reactiveModel = updatedModel;
        if (previousModel is not null)
        {
            ((dynamic)previousModel).__reactiveBindableViewModel = null;
            if (previousModel is INotifyPropertyChanged reactive_prevImplINotifyPropertyChanged)
            {
                reactive_prevImplINotifyPropertyChanged.PropertyChanged -= __Reactive_OnModelPropertyChanged;
            }
        }
        ((dynamic)updatedModel).__reactiveBindableViewModel = this;
        RegisterDisposable((IAsyncDisposable)updatedModel);
        __Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));
        __Reactive_TryPatchBindableProperties(previousModel, updatedModel);
        if (updatedModel is INotifyPropertyChanged reactive_newImplINotifyPropertyChanged)
        {
            reactive_newImplINotifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
        RaisePropertyChanged("");
    }

    protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, SourceContext ctx)
    {
        dynamic model = updatedModel;
        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'Order' from the updated model.");
            }
            _order ??= new Bindable<OrderInformationDto>(Property<OrderInformationDto>("Order",
                (IFeed<OrderInformationDto>)model.Order ?? throw new NullReferenceException("The feed property 'Order' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning,
                    "Failed to initialize 'Order' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'LastErrorTitle' from the updated model.");
            }
            _lastErrorTitle ??= new Bindable<string>(Property<string>("LastErrorTitle",
                (IFeed<string>)model.LastErrorTitle ?? throw new NullReferenceException("The feed property 'LastErrorTitle' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning,
                    "Failed to initialize 'LastErrorTitle' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'LastError' from the updated model.");
            }
            _lastError ??= new Bindable<string>(Property<string>("LastError",
                (IFeed<string>)model.LastError ?? throw new NullReferenceException("The feed property 'LastError' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning,
                    "Failed to initialize 'LastError' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsSaving' from the updated model.");
            }
            _isSaving ??= new Bindable<bool>(Property<bool>("IsSaving",
                (IFeed<bool>)model.IsSaving ?? throw new NullReferenceException("The feed property 'IsSaving' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning,
                    "Failed to initialize 'IsSaving' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsLoading' from the updated model.");
            }
            _isLoading ??= new Bindable<bool>(Property<bool>("IsLoading",
                (IFeed<bool>)model.IsLoading ?? throw new NullReferenceException("The feed property 'IsLoading' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning,
                    "Failed to initialize 'IsLoading' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'LoadOrderAsync' from the updated model.");
            }
            LoadOrderAsync =
                new AsyncCommand("LoadOrderAsync",
                    new[]
                    {
                        new CommandConfig
                        {
                            CanExecute = static reactive_commandParameter =>
                                reactive_commandParameter is null or int,
                            Execute = async (reactive_commandParameter, reactive_ct) =>
                            {
                                var reactive_typedParameter = (int?)reactive_commandParameter;
                                var reactive_ctInner_CommandConfig = reactive_ct;
                                await model.LoadOrderAsync(reactive_typedParameter, reactive_ctInner_CommandConfig);
                            },
                        },
                    }, Command.DefaultErrorHandler, ctx);
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning,
                    "Failed to initialize 'LoadOrderAsync' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'PatchAsync' from the updated model.");
            }
            PatchAsync =
                new AsyncCommand("PatchAsync",
                    new[]
                    {
                        new CommandConfig
                        {
                            CanExecute = static reactive_commandParameter =>
                                reactive_commandParameter is OrderPatchRequestDto reactive_value
                                && reactive_value != null,
                            Execute = async (reactive_commandParameter, reactive_ct) =>
                            {
                                var reactive_typedParameter = (OrderPatchRequestDto)reactive_commandParameter;
                                var reactive_ctInner_CommandConfig = reactive_ct;
                                await model.PatchAsync(reactive_typedParameter, reactive_ctInner_CommandConfig);
                            },
                        },
                    }, Command.DefaultErrorHandler, ctx);
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning,
                    "Failed to initialize 'PatchAsync' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'PostAsync' from the updated model.");
            }
            PostAsync =
                new AsyncCommand("PostAsync",
                    new[]
                    {
                        new CommandConfig
                        {
                            Execute = async (reactive_commandParameter, reactive_ct) =>
                            {
                                await model.PostAsync(reactive_ct);
                            },
                        },
                    }, Command.DefaultErrorHandler, ctx);
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning,
                    "Failed to initialize 'PostAsync' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace))
            {
                __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'UnpostAsync' from the updated model.");
            }
            UnpostAsync =
                new AsyncCommand("UnpostAsync",
                    new[]
                    {
                        new CommandConfig
                        {
                            Execute = async (reactive_commandParameter, reactive_ct) =>
                            {
                                await model.UnpostAsync(reactive_ct);
                            },
                        },
                    }, Command.DefaultErrorHandler, ctx);
        }
        catch (Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning))
            {
                __Reactive_Log().Log(LogLevel.Warning,
                    "Failed to initialize 'UnpostAsync' from the updated model, this member is unlikely to work properly.");
            }
        }
    }

    void __Reactive_OnModelPropertyChanged(object sender, PropertyChangedEventArgs args)
    {
        RaisePropertyChanged(args.PropertyName);
    }

    public OrderEditorModel Model => (OrderEditorModel)__reactiveModel;

    public OrderInformationDto Order
    {
        get => _order.GetValue();
        set => _order.SetValue(value);
    }

    /// <summary>The order has a memo, or Add Notes was pressed on it (the header shows the memo box and its edit
    /// pencil instead of Add Notes).</summary>
    public bool HasMemo => _addingMemo || !string.IsNullOrEmpty(Order?.Memo);

    private bool _addingMemo;

    /// <summary>Add Notes: the memo box shows before the order has a memo.</summary>
    public void AddMemo() { _addingMemo = true; RaisePropertyChanged(nameof(HasMemo)); }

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

    public IAsyncCommand LoadOrderAsync { get; private set; }
    public IAsyncCommand PatchAsync { get; private set; }
    public IAsyncCommand PostAsync { get; private set; }
    public IAsyncCommand UnpostAsync { get; private set; }

    [EditorBrowsable(EditorBrowsableState.Never)]
    protected object __reactiveModel;
    private (Type Type, string Name, object? Value)[] __reactiveModelArgs;

    private Bindable<OrderInformationDto> _order { get; set; }
    private Bindable<string> _lastErrorTitle { get; set; }
    private Bindable<string> _lastError { get; set; }
    private Bindable<bool> _isSaving { get; set; }
    private Bindable<bool> _isLoading { get; set; }
}
