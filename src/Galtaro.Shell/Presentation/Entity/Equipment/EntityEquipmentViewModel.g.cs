using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Numerics;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.Equipment;

#pragma warning disable 1591 // Do not warn for missing doc comments in generated code
#pragma warning disable 0067 // Event is never used

/// <summary>
/// The ViewModel for <see cref="EntityEquipmentModel"/>
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(EntityEquipmentModel))]
public class EntityEquipmentViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{

    /// <summary>
    /// (<see cref="global::System.ComponentModel.EditorBrowsable"/>(<see cref="global::System.ComponentModel.EditorBrowsableState.Never"/>))
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected object __reactiveModel;
    /// <summary>
    /// (Hot Reload Support) values of constructor params for CreateModel.
    /// </summary>
    private (global::System.Type Type, string Name, object Value)[] __reactiveModelArgs;

    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; } // Backing field for  IsBusy
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto> _selectedEquipment { get; set; } // Backing field for  SelectedEquipment

    /// <summary>
    /// Creates a new instance of the view model and the underlying model.
    /// </summary>
    /// <param name="client" >Source code: <c>global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client</c></param>
    /// <param name="entityContext" >Source code: <c>global::Galtaro.Shell.Services.ICurrentEntityService entityContext</c></param>
    public EntityEquipmentViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext)
      : this(new EntityEquipmentModel(
      client: client
      ,entityContext: entityContext
      ))
    {
      // Enables hot reload for the viewmodel.
      if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModels))
      {
        this.__reactiveModelArgs = new (global::System.Type Type, string Name, object Value)[] {
          (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
          (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext)         };
      }

    }

    /// <summary>
    /// Creates the view model and initializes it from the provided model.
    /// </summary>
    /// <param name="model"></param>
    protected EntityEquipmentViewModel(
      EntityEquipmentModel model
      )
    {
      var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
      global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);

      this.RegisterDisposable(model);
      __reactiveModel = model;
      model.__reactiveBindableViewModel = this;

      if (_isBusy is null)
      {
        var bindableIsBusy = _isBusy = new(this.Property<bool>("IsBusy", model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
      }
      if (_selectedEquipment is null)
      {
        var bindableSelectedEquipment = _selectedEquipment = new(this.Property<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>("SelectedEquipment", model.SelectedEquipment ?? throw new global::System.NullReferenceException("The feed property 'SelectedEquipment' is null. Public feeds fields must be initialized in the constructor.")));
      }
      if (this.Equipment is null)
      {
        var listFeedEquipment = (model.Equipment ?? throw new global::System.NullReferenceException("The list feed property 'Equipment' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed();
        var listStateEquipment = ctx.GetOrCreateListState(listFeedEquipment);
        this.Equipment = BindableHelper.CreateBindableList<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>("Equipment", listStateEquipment);
      }
      SelectEquipmentAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
      name: "SelectEquipmentAsync",
      configs: new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
      {
        new global::Uno.Extensions.Reactive.Commands.CommandConfig
        {
          CanExecute = static reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityEquipmentDto,
          Execute = async (reactive_commandParameter, reactive_ct) => await model.SelectEquipmentAsync((global::Galtaro.Data.Dto.Entities.EntityEquipmentDto)reactive_commandParameter, reactive_ct),
        },
      },
      errorHandler: global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
      sourceContext: ctx
      );
      if (model is global::System.ComponentModel.INotifyPropertyChanged inpc)
      {
        inpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
      }
    }

    /// <inheritdoc />
    protected override (global::System.Type Type, string Name, object Value)[] __Reactive_GetModelArguments()
    {
      return this.__reactiveModelArgs ?? base.__Reactive_GetModelArguments();
    }

    /// <summary>
    /// Updates and initializes the viewmodel with the updated model instance.
    /// Only executed during hot reload sessions.
    /// </summary>
    /// <param name="updatedModel">The updated instance of the model.</param>
    protected sealed override void __Reactive_UpdateModel(object updatedModel)
    {
      var oldModel = __reactiveModel;
      __reactiveModel = updatedModel;
      if (oldModel is not null)
      {
        ((dynamic)oldModel).__reactiveBindableViewModel = null;
        if (oldModel is global::System.ComponentModel.INotifyPropertyChanged inpc2)
        {
          inpc2.PropertyChanged -= __Reactive_OnModelPropertyChanged;
        }
      }
      ((dynamic)updatedModel).__reactiveBindableViewModel = this;
      this.RegisterDisposable((global::System.IAsyncDisposable)updatedModel);

      var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel);
      __Reactive_BindableInitializeForUpdatedModel(updatedModel, ctx);

      __Reactive_TryPatchBindableProperties(oldModel, updatedModel);
      if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged inpc)
      {
        inpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
      }
      RaisePropertyChanged("");
    }

    /// <summary>
    /// Initializes the viewmodel's properties from the updated model.
    /// Only executed during hot reload sessions.
    /// </summary>
    /// <param name="updatedModel">The updated instance of the model.</param>
    /// <param name="ctx">The source context retrieved from the updated model's instance.</param>
    protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
    {
      dynamic model = updatedModel;

      try
      {
        if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
        {
          this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
        }
        if (_isBusy is null)
        {
          _isBusy = new(this.Property<bool>("IsBusy",
              (global::Uno.Extensions.Reactive.IFeed<bool>)model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
        }
      }
      catch (Exception)
      {
        if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly."); }
      }
      try
      {
        if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
        {
          this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedEquipment' from the updated model.");
        }
        if (_selectedEquipment is null)
        {
          _selectedEquipment = new(this.Property<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>("SelectedEquipment",
              (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>)model.SelectedEquipment ?? throw new global::System.NullReferenceException("The feed property 'SelectedEquipment' is null. Public feeds fields must be initialized in the constructor.")));
        }
      }
      catch (Exception)
      {
        if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedEquipment' from the updated model, this member is unlikely to work properly."); }
      }
      try
      {
        if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
        {
          this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Equipment' from the updated model.");
        }
        if (this.Equipment is null)
        {
          var listFeedEquipment = ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>>)model.Equipment ?? throw new global::System.NullReferenceException("The list feed property 'Equipment' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed();
          var listStateEquipment = ctx.GetOrCreateListState(listFeedEquipment);
          this.Equipment = BindableHelper.CreateBindableList<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>("Equipment", listStateEquipment);
        }
      }
      catch (Exception)
      {
        if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Equipment' from the updated model, this member is unlikely to work properly."); }
      }
      try
      {
        if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
        {
          this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectEquipmentAsync' from the updated model.");
        }
        SelectEquipmentAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
              name: "SelectEquipmentAsync",
              configs: new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
              {
              new global::Uno.Extensions.Reactive.Commands.CommandConfig
              {
                CanExecute = static reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityEquipmentDto,
                Execute = async (reactive_commandParameter, reactive_ct) => await model.SelectEquipmentAsync((global::Galtaro.Data.Dto.Entities.EntityEquipmentDto)reactive_commandParameter, reactive_ct),
              },
              },
              errorHandler: global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
              sourceContext: ctx
              );
      }
      catch (Exception)
      {
        if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectEquipmentAsync' from the updated model, this member is unlikely to work properly."); }
      }
      try
      {
        if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
        {
          this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'UpdateScheduleAsync' from the updated model.");
        }
      }
      catch (Exception)
      {
        if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning)) { this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'UpdateScheduleAsync' from the updated model, this member is unlikely to work properly."); }
      }
    }

    private void __Reactive_OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
    {
      RaisePropertyChanged(args.PropertyName);
    }

    /// <summary>
    /// Gets the <see cref="EntityEquipmentModel"/> managed by this view model instance.
    /// </summary>
    public new EntityEquipmentModel Model
    {
      get => (EntityEquipmentModel)__reactiveModel;
    }

    /// <summary>
    /// Bindable version of <see cref="EntityEquipmentModel.IsBusy"/>
    /// </summary>
    public bool IsBusy
    {
      get => this._isBusy.GetValue();
      set => this._isBusy.SetValue(value);
    }
    /// <summary>
    /// Bindable version of <see cref="EntityEquipmentModel.SelectedEquipment"/>
    /// </summary>
    public global::Galtaro.Data.Dto.Entities.EntityEquipmentDto SelectedEquipment
    {
      get => this._selectedEquipment.GetValue();
      set => this._selectedEquipment.SetValue(value);
    }
    /// <summary>
    /// Bindable version of <see cref="EntityEquipmentModel.Equipment"/>
    /// </summary>
    public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto> Equipment { [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties , typeof(global::Galtaro.Data.Dto.Entities.EntityEquipmentDto) )] get; private set; }
    /// <summary>
    /// Bindable version of <see cref="EntityEquipmentModel.SelectEquipmentAsync"/>
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand SelectEquipmentAsync { get; private set; }
    /// <summary>
    /// Bindable version of <see cref="EntityEquipmentModel.UpdateScheduleAsync"/>
    /// </summary>
    /// <param name="maintenanceId">Source code: <c>int maintenanceId</c></param>
    /// <param name="schedule">Source code: <c>int schedule</c></param>
    /// <param name="ct">Source code: <c>global::System.Threading.CancellationToken ct = default</c></param>
    /// <returns>Returns: <c>global::System.Threading.Tasks.ValueTask</c></returns>
    public global::System.Threading.Tasks.ValueTask UpdateScheduleAsync(int maintenanceId, int schedule, global::System.Threading.CancellationToken ct = default) => Model.UpdateScheduleAsync(maintenanceId, schedule, ct);
}
