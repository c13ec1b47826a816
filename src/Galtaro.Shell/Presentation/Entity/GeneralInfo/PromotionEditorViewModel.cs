using Microsoft.Extensions.Logging;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// Thin, code-generated bindable wrapper around <see cref="PromotionEditorModel"/>.
/// Exposes all reactive properties as bindable members for XAML data-binding.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorModel))]
public class PromotionEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected object __reactiveModel;

    private readonly global::System.ValueTuple<global::System.Type, string, object>[] __reactiveModelArgs;

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    public PromotionEditorViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityService, global::Galtaro.Shell.Services.Caching.ICacheService cache) : this(new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorModel(client, entityService, cache))
    {
        // Support for Hot-Reload
        if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModels))
        {
                    this.__reactiveModelArgs = new global::System.ValueTuple<global::System.Type, string, object>[] { new(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client), new(typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityService", entityService), new(typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cache", cache) };
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    protected PromotionEditorViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorModel model) 
    {
        var __reactive_ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
        global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __reactive_ctx); 
        this.RegisterDisposable(model);
        __reactiveModel = model;
        model.__reactiveBindableViewModel = this;
        if (this._customerPromotionId is null)
        {
		this._customerPromotionId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("CustomerPromotionId", model.CustomerPromotionId ?? throw new global::System.NullReferenceException("The feed property 'CustomerPromotionId' is null. Public feeds fields must be initialized in the constructor.")));
        }
        if (this._entityId is null)
        {
		this._entityId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("EntityId", model.EntityId ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
        }
        if (this._promotionId is null)
        {
		this._promotionId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("PromotionId", model.PromotionId ?? throw new global::System.NullReferenceException("The feed property 'PromotionId' is null. Public feeds fields must be initialized in the constructor.")));
        }
        if (this._promotionCode is null)
        {
		this._promotionCode = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("PromotionCode", model.PromotionCode ?? throw new global::System.NullReferenceException("The feed property 'PromotionCode' is null. Public feeds fields must be initialized in the constructor.")));
        }
        if (this._promotionDate is null)
        {
		this._promotionDate = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTime>(base.Property<global::System.DateTime>("PromotionDate", model.PromotionDate ?? throw new global::System.NullReferenceException("The feed property 'PromotionDate' is null. Public feeds fields must be initialized in the constructor.")));
        }
        if (this._orderId is null)
        {
		this._orderId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("OrderId", model.OrderId ?? throw new global::System.NullReferenceException("The feed property 'OrderId' is null. Public feeds fields must be initialized in the constructor.")));
        }
        if (this._eventId is null)
        {
		this._eventId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("EventId", model.EventId ?? throw new global::System.NullReferenceException("The feed property 'EventId' is null. Public feeds fields must be initialized in the constructor.")));
        }
        if (this._promotions is null)
        {
		this._promotions = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>>(base.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>>("Promotions", model.Promotions ?? throw new global::System.NullReferenceException("The feed property 'Promotions' is null. Public feeds fields must be initialized in the constructor.")));
        }
        if (this._promotionSearchText is null)
        {
		this._promotionSearchText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("PromotionSearchText", model.PromotionSearchText ?? throw new global::System.NullReferenceException("The feed property 'PromotionSearchText' is null. Public feeds fields must be initialized in the constructor.")));
        }
        if (this._filteredPromotions is null)
        {
		this._filteredPromotions = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>>(base.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>>("FilteredPromotions", model.FilteredPromotions ?? throw new global::System.NullReferenceException("The feed property 'FilteredPromotions' is null. Public feeds fields must be initialized in the constructor.")));
        }
        this.InitializeAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("InitializeAsync", new[] { (
				            new global::Uno.Extensions.Reactive.Commands.CommandConfig() {
				                Execute= async global::System.Threading.Tasks.ValueTask (reactive_commandParameter, reactive_ct) =>
				                {
				                    await model.InitializeAsync();
					}
				}) }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        this.ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ToDto", new[] { (
				            new global::Uno.Extensions.Reactive.Commands.CommandConfig() {
				                Execute= async global::System.Threading.Tasks.ValueTask (reactive_commandParameter, reactive_ct) =>
				                {
				                    await model.ToDto();
					}
				}) }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx);
        if (model is global::System.ComponentModel.INotifyPropertyChanged npc)
        {
            // Forward notifications from the model to this BindableViewModel
            npc.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
    }

    protected override global::System.ValueTuple<global::System.Type, string, object>[] __Reactive_GetModelArguments()
    {
        return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    protected sealed override void __Reactive_UpdateModel(object updatedModel)
    {
        var oldModel = __reactiveModel;
        __reactiveModel = updatedModel;
        if (oldModel is not null)
        {
            // Cleanup on old model config
            ((dynamic)oldModel).__reactiveBindableViewModel = null;
            if (oldModel is global::System.ComponentModel.INotifyPropertyChanged oldNcp)
            {
                oldNcp.PropertyChanged -= __Reactive_OnModelPropertyChanged;
            }
        }

        // Init property on new model
        ((dynamic)updatedModel).__reactiveBindableViewModel = this;        
        this.RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
        __Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
        
        // Bindable Properties (i.e. Fields and Feeds)
        __Reactive_TryPatchBindableProperties(oldModel, updatedModel);
        
        // Also set up property change notifications from the new model to the bindable view model
        if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged newNcp)
        {
            newNcp.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
		base.RaisePropertyChanged("");
    }

    protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
    {
        var model = updatedModel;

        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CustomerPromotionId' from the updated model.");
            }
            if (this._customerPromotionId is null)
            {
		        this._customerPromotionId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("CustomerPromotionId", ((global::Uno.Extensions.Reactive.IFeed<int>)(((dynamic)model).CustomerPromotionId)) ?? throw new global::System.NullReferenceException("The feed property 'CustomerPromotionId' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception __reactive_ex)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CustomerPromotionId' from the updated model, this member is unlikely to work properly.", __reactive_ex);
            }
        }
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityId' from the updated model.");
            }
            if (this._entityId is null)
            {
		        this._entityId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("EntityId", ((global::Uno.Extensions.Reactive.IFeed<int>)(((dynamic)model).EntityId)) ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception __reactive_ex)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityId' from the updated model, this member is unlikely to work properly.", __reactive_ex);
            }
        }
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PromotionId' from the updated model.");
            }
            if (this._promotionId is null)
            {
		        this._promotionId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("PromotionId", ((global::Uno.Extensions.Reactive.IFeed<int>)(((dynamic)model).PromotionId)) ?? throw new global::System.NullReferenceException("The feed property 'PromotionId' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception __reactive_ex)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PromotionId' from the updated model, this member is unlikely to work properly.", __reactive_ex);
            }
        }
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PromotionCode' from the updated model.");
            }
            if (this._promotionCode is null)
            {
		        this._promotionCode = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("PromotionCode", ((global::Uno.Extensions.Reactive.IFeed<string>)(((dynamic)model).PromotionCode)) ?? throw new global::System.NullReferenceException("The feed property 'PromotionCode' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception __reactive_ex)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PromotionCode' from the updated model, this member is unlikely to work properly.", __reactive_ex);
            }
        }
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PromotionDate' from the updated model.");
            }
            if (this._promotionDate is null)
            {
		        this._promotionDate = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTime>(base.Property<global::System.DateTime>("PromotionDate", ((global::Uno.Extensions.Reactive.IFeed<global::System.DateTime>)(((dynamic)model).PromotionDate)) ?? throw new global::System.NullReferenceException("The feed property 'PromotionDate' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception __reactive_ex)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PromotionDate' from the updated model, this member is unlikely to work properly.", __reactive_ex);
            }
        }
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'OrderId' from the updated model.");
            }
            if (this._orderId is null)
            {
		        this._orderId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("OrderId", ((global::Uno.Extensions.Reactive.IFeed<int>)(((dynamic)model).OrderId)) ?? throw new global::System.NullReferenceException("The feed property 'OrderId' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception __reactive_ex)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'OrderId' from the updated model, this member is unlikely to work properly.", __reactive_ex);
            }
        }
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EventId' from the updated model.");
            }
            if (this._eventId is null)
            {
		        this._eventId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("EventId", ((global::Uno.Extensions.Reactive.IFeed<int>)(((dynamic)model).EventId)) ?? throw new global::System.NullReferenceException("The feed property 'EventId' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception __reactive_ex)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EventId' from the updated model, this member is unlikely to work properly.", __reactive_ex);
            }
        }
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Promotions' from the updated model.");
            }
            if (this._promotions is null)
            {
		        this._promotions = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>>(base.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>>("Promotions", ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>>)(((dynamic)model).Promotions)) ?? throw new global::System.NullReferenceException("The feed property 'Promotions' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception __reactive_ex)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Promotions' from the updated model, this member is unlikely to work properly.", __reactive_ex);
            }
        }
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PromotionSearchText' from the updated model.");
            }
            if (this._promotionSearchText is null)
            {
		        this._promotionSearchText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("PromotionSearchText", ((global::Uno.Extensions.Reactive.IFeed<string>)(((dynamic)model).PromotionSearchText)) ?? throw new global::System.NullReferenceException("The feed property 'PromotionSearchText' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception __reactive_ex)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PromotionSearchText' from the updated model, this member is unlikely to work properly.", __reactive_ex);
            }
        }
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'FilteredPromotions' from the updated model.");
            }
            if (this._filteredPromotions is null)
            {
		        this._filteredPromotions = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>>(base.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>>("FilteredPromotions", ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>>)(((dynamic)model).FilteredPromotions)) ?? throw new global::System.NullReferenceException("The feed property 'FilteredPromotions' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception __reactive_ex)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'FilteredPromotions' from the updated model, this member is unlikely to work properly.", __reactive_ex);
            }
        }
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'InitializeAsync' from the updated model.");
            }
            this.InitializeAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("InitializeAsync", new[] { (
				            new global::Uno.Extensions.Reactive.Commands.CommandConfig() {
				                Execute= async global::System.Threading.Tasks.ValueTask (reactive_commandParameter, reactive_ct) =>
				                {
				                    await ((dynamic)model).InitializeAsync();
					}
				}) }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception __reactive_ex)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'InitializeAsync' from the updated model, this member is unlikely to work properly.", __reactive_ex);
            }
        }
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ToDto' from the updated model.");
            }
            this.ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ToDto", new[] { (
				            new global::Uno.Extensions.Reactive.Commands.CommandConfig() {
				                Execute= async global::System.Threading.Tasks.ValueTask (reactive_commandParameter, reactive_ct) =>
				                {
				                    await ((dynamic)model).ToDto();
					}
				}) }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception __reactive_ex)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ToDto' from the updated model, this member is unlikely to work properly.", __reactive_ex);
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
    {
        this.RaisePropertyChanged(args.PropertyName);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    public global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorModel Model => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorModel)__reactiveModel;
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _customerPromotionId { get; set; }

    /// <summary>
    /// Gets or sets Promotion customer ID
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    public int CustomerPromotionId
    {
        get => _customerPromotionId.GetValue();
        set => _customerPromotionId.SetValue(value);
    }    

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _entityId { get; set; }

    /// <summary>
    /// Gets or sets Entity ID
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    public int EntityId
    {
        get => _entityId.GetValue();
        set => _entityId.SetValue(value);
    }    

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _promotionId { get; set; }

    /// <summary>
    /// Gets or sets Promotion ID
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    public int PromotionId
    {
        get => _promotionId.GetValue();
        set => _promotionId.SetValue(value);
    }    

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _promotionCode { get; set; }

    /// <summary>
    /// Gets or sets Promotion code
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    public string PromotionCode
    {
        get => _promotionCode.GetValue();
        set => _promotionCode.SetValue(value);
    }    

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTime> _promotionDate { get; set; }

    /// <summary>
    /// Gets or sets Promotion date
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    public global::System.DateTime PromotionDate
    {
        get => _promotionDate.GetValue();
        set => _promotionDate.SetValue(value);
    }    

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _orderId { get; set; }

    /// <summary>
    /// Gets or sets Order&apos;s ID
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    public int OrderId
    {
        get => _orderId.GetValue();
        set => _orderId.SetValue(value);
    }    

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _eventId { get; set; }

    /// <summary>
    /// Gets or sets Trade Event ID
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    public int EventId
    {
        get => _eventId.GetValue();
        set => _eventId.SetValue(value);
    }    

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>> _promotions { get; set; }

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto> Promotions
    {
        get => _promotions.GetValue();
        set => _promotions.SetValue(value);
    }    

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _promotionSearchText { get; set; }

    /// <summary>
    /// Client-side free-text filter applied by the dropdown <c>ItemsSource</c>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    public string PromotionSearchText
    {
        get => _promotionSearchText.GetValue();
        set => _promotionSearchText.SetValue(value);
    }    

    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>> _filteredPromotions { get; set; }

    /// <summary>
    /// Promotions visible in the grid — filtered by <see cref="PromotionSearchText"/> on
    /// label, name or code (case-insensitive).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto> FilteredPromotions
    {
        get => _filteredPromotions.GetValue();
        set => _filteredPromotions.SetValue(value);
    }
    public global::Uno.Extensions.Reactive.IAsyncCommand InitializeAsync { get; private set; }
    public global::Uno.Extensions.Reactive.IAsyncCommand ToDto { get; private set; }
}
