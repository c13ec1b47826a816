using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.UI;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

#nullable enable
#pragma warning disable 67 // The event is never used (in some models that don't implement a specific feed interface).

/// <summary>
/// ViewModel for Notes
/// </summary>
[GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(NotesModel))]
public class NotesViewModel : BindableViewModelBase
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	#pragma warning disable CS0169,CS0414 // The field is never used (in some models that don't implement a specific feed interface).
	protected object __reactiveModel;
	#pragma warning restore CS0169,CS0414

	ValueTuple<Type, string, object>[]? __reactiveModelArgs;

	private Bindable<global::System.Boolean> _isBusy { get; set; }

	/// <summary>
	/// Creates the view model.
	/// </summary>
	/// <param name="client">The client property.</param>
	/// <param name="entityContext">The entityContext property.</param>
	public NotesViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext)
		: this(
			new NotesModel(
				client,
				entityContext))
	{
		if (FeedConfiguration.EffectiveHotReload.HasFlag(HotReloadSupport.SupportModelChanged))
		{
			__reactiveModelArgs = new ValueTuple<Type, string, object>[]
			{
				new(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
				new(typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext),
			};
		}
	}

	/// <summary>
	/// Create the view model from an already existing model.
	/// </summary>
	/// <param name="model">The underlying model.</param>
	protected NotesViewModel(NotesModel model)
	{
		var ctx = SourceContext.GetOrCreate(model);
		SourceContext.Set(this, ctx);
		RegisterDisposable(model);

		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;

		// Note that we must only initialize the Bindable wrapper around 'IsBusy' if it is NOT already initialized, as this constructor is also called when the inheritor ViewModel overloads hot-reloads.
		// In that case, already initialized Bindable<T> wrappers are reused to preserve the data-binding and their state.
		if (_isBusy is null)
		{
			string p = nameof(IsBusy);
			IFeed<global::System.Boolean> e = model.IsBusy;
			_isBusy = new Bindable<global::System.Boolean>(Property<global::System.Boolean>(p, e ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		}
		// Note that we must only initialize the Bindable wrapper around 'CurrentEntity' if it is NOT already initialized, as this constructor is also called when the inheritor ViewModel overloads hot-reloads.
		// In that case, already initialized Bindable<T> wrappers are reused to preserve the data-binding and their state.
		if (CurrentEntity is null)
		{
			string p = nameof(CurrentEntity);
			IFeed<global::Galtaro.Data.Dto.Entities.CurrentEntityDto> e = model.CurrentEntity;
			CurrentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(p, e ?? throw new NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor."))); 
		}
		// Note that we must only initialize the Bindable wrapper around 'GeneralInfo' if it is NOT already initialized, as this constructor is also called when the inheritor ViewModel overloads hot-reloads.
		// In that case, already initialized Bindable<T> wrappers are reused to preserve the data-binding and their state.
		if (GeneralInfo is null)
		{
			string p = nameof(GeneralInfo);
			IFeed<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto> e = model.GeneralInfo;
			GeneralInfo = new global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(p, e ?? throw new NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor."))); 
		}
		// Note that we must only initialize the Bindable wrapper around 'Entity' if it is NOT already initialized, as this constructor is also called when the inheritor ViewModel overloads hot-reloads.
		// In that case, already initialized Bindable<T> wrappers are reused to preserve the data-binding and their state.
		if (Entity is null)
		{
			string p = nameof(Entity);
			IFeed<global::Galtaro.Data.Dto.Entities.EntityDto> e = model.Entity;
			Entity = new global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>(p, e ?? throw new NullReferenceException("The feed field 'Entity' is null. Public feeds fields must be initialized in the constructor."))); 
		}
		// Note that we must only initialize the Bindable wrapper around 'EntitySeeder' if it is NOT already initialized, as this constructor is also called when the inheritor ViewModel overloads hot-reloads.
		// In that case, already initialized Bindable<T> wrappers are reused to preserve the data-binding and their state.
		if (EntitySeeder is null)
		{
			string p = nameof(EntitySeeder);
			IFeed<global::Galtaro.Data.Dto.Entities.EntityDto> e = model.EntitySeeder;
			EntitySeeder = new global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>(p, e ?? throw new NullReferenceException("The feed field 'EntitySeeder' is null. Public feeds fields must be initialized in the constructor."))); 
		}
		UpdateAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
			nameof(UpdateAsync),
			new[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					Parameter = (ctx) => ctx.GetOrCreateSource(model.Entity),
					ParametersCoercing = global::Uno.Extensions.Reactive.Commands.CommandParametersCoercingStrategy.AllowOnlyExternalParameter, CanExecute = (reactive_commandParameter) =>
					{
						if (!(reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityDto))
						{
							return false;
						}

						return true;
					}, Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						var param = (global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter;
						await model.UpdateAsync(param);
					}
				},
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					CanExecute = (reactive_commandParameter) =>
					{
						if (!(reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityDto))
						{
							return false;
						}

						if (((global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter) == null)
						{
							return false;
						}

						return true;
					}, Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						var param = (global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter;
						await model.UpdateAsync(param);
					}
				}
			},
			Command.DefaultErrorHandler, ctx);

		if (model as INotifyPropertyChanged is { } m)
		{
			m.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	/// <inheritdoc />
	protected override ValueTuple<Type, string, object>[]? __Reactive_GetModelArguments()
		=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

	/// <summary>
	/// Update the current model with a new model that it was just hot-reloaded and that we need for the view model to reference its new functionalities.
	/// </summary>
	/// <param name="updatedModel">The new model that has been replaced during a hot-reload operation.</param>
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		var previousModel = __reactiveModel;
		__reactiveModel = updatedModel;

		if (previousModel is not null)
		{
			((dynamic)previousModel).__reactiveBindableViewModel = null!;
			if (previousModel is INotifyPropertyChanged pcp)
			{
				pcp.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}
		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		RegisterDisposable(updatedModel);
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(previousModel, updatedModel);

		if (updatedModel as INotifyPropertyChanged is { } upc)
		{
			upc.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}

		// Important: Since the IsBusy, CurrentEntity, GeneralInfo, Entity, EntitySeeder and UpdateAsync members have been initialized with a new model, we force the change of all
		// related Bindable properties as they may have values that are different from the updated ones.
		RaisePropertyChanged("");
	}

	/// <summary>
	/// (RE)initializes the ViewModel and its Bindable properties for the new model that is being updated during a hot-reload operation.
	/// </summary>
	/// <param name="updatedModel">The new model that has been replaced during a hot-reload operation.</param>
	/// <param name="ctx">The SourceContext to be used for the initialization.</param>
	/// <remarks>This is used to initialize all declared public properties and the __Reactive_Log() instance. Inheritors must override it to add their own initialization logic BUT calling the base first.</remarks>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, SourceContext ctx)
	{
		var model = new { model = updatedModel };
		try
		{
			if (this.__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				this.__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(IsBusy)}' from the updated model.");
			}
			if (_isBusy is null)
			{
				string p = nameof(IsBusy);
				_isBusy = new Bindable<global::System.Boolean>(Property<global::System.Boolean>(p, ((global::Uno.Extensions.Reactive.IFeed<global::System.Boolean>)((dynamic)model.model).IsBusy) ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (Exception)
		{
			if (this.__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				this.__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(IsBusy)}' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				this.__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(CurrentEntity)}' from the updated model.");
			}
			if (CurrentEntity is null)
			{
				string p = nameof(CurrentEntity);
				CurrentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(p, ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>)((dynamic)model.model).CurrentEntity) ?? throw new NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (Exception)
		{
			if (this.__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				this.__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(CurrentEntity)}' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				this.__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(GeneralInfo)}' from the updated model.");
			}
			if (GeneralInfo is null)
			{
				string p = nameof(GeneralInfo);
				GeneralInfo = new global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(p, ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>)((dynamic)model.model).GeneralInfo) ?? throw new NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (Exception)
		{
			if (this.__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				this.__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(GeneralInfo)}' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				this.__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(Entity)}' from the updated model.");
			}
			if (Entity is null)
			{
				string p = nameof(Entity);
				Entity = new global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>(p, ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityDto>)((dynamic)model.model).Entity) ?? throw new NullReferenceException("The feed field 'Entity' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (Exception)
		{
			if (this.__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				this.__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(Entity)}' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				this.__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(EntitySeeder)}' from the updated model.");
			}
			if (EntitySeeder is null)
			{
				string p = nameof(EntitySeeder);
				EntitySeeder = new global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>(p, ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityDto>)((dynamic)model.model).EntitySeeder) ?? throw new NullReferenceException("The feed field 'EntitySeeder' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (Exception)
		{
			if (this.__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				this.__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(EntitySeeder)}' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (this.__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				this.__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(UpdateAsync)}' from the updated model.");
			}
			UpdateAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
			nameof(UpdateAsync),
			new[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					Parameter = (ctx) => ctx.GetOrCreateSource(((global::Uno.Extensions.Reactive.ISignal<global::Uno.Extensions.Reactive.Message<global::Galtaro.Data.Dto.Entities.EntityDto>>)((dynamic)model.model).Entity)),
					ParametersCoercing = global::Uno.Extensions.Reactive.Commands.CommandParametersCoercingStrategy.AllowOnlyExternalParameter, CanExecute = (reactive_commandParameter) =>
					{
						if (!(reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityDto))
						{
							return false;
						}

						return true;
					}, Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						var param = (global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter;
						await ((dynamic)model.model).UpdateAsync(param);
					}
				},
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					CanExecute = (reactive_commandParameter) =>
					{
						if (!(reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityDto))
						{
							return false;
						}

						if (((global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter) == null)
						{
							return false;
						}

						return true;
					}, Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						var param = (global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter;
						await ((dynamic)model.model).UpdateAsync(param);
					}
				}
			},
			Command.DefaultErrorHandler, ctx);
		}
		catch (Exception)
		{
			if (this.__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				this.__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(UpdateAsync)}' from the updated model, this member is unlikely to work properly.");
			}
		}
	}

	private void __Reactive_OnModelPropertyChanged(object? sender, PropertyChangedEventArgs args)
        => RaisePropertyChanged(args.PropertyName);

	/// <summary>
	/// Gets or sets the type safe/casted version of the underlying model.
	/// </summary>
	public global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesModel Model
	{
		get => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesModel)__reactiveModel;
	}

	#pragma warning disable CS0109 // new can be omitted if property is not part of a hot-reload environment
	/// <summary>
	/// Gets or sets the <see cref="global::System.Boolean"/> field (from <see cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesModel"/>).
	/// </summary>
	public new bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}
	#pragma warning restore CS0109

	/// <summary>
	/// Gets or sets the <see cref="global::Galtaro.Data.Dto.Entities.CurrentEntityDto"/> field (from <see cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesModel"/>).
	/// </summary>
    public global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel CurrentEntity
    {
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties,
        typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel))]
        get;

        private set;
    }

	/// <summary>
	/// Gets or sets the <see cref="global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto"/> field (from <see cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesModel"/>).
	/// </summary>
    public global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel GeneralInfo
    {
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties,
        typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel))]
        get;

        private set;
    }

	/// <summary>
	/// Gets or sets the <see cref="global::Galtaro.Data.Dto.Entities.EntityDto"/> field (from <see cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesModel"/>).
	/// </summary>
    public global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel Entity
    {
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties,
        typeof(global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel))]
        get;

        private set;
    }

	/// <summary>
	/// Gets or sets the <see cref="global::Galtaro.Data.Dto.Entities.EntityDto"/> field (from <see cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesModel"/>).
	/// </summary>
    public global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel EntitySeeder
    {
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties,
        typeof(global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel))]
        get;

        private set;
    }

	/// <summary>
	/// Gets an <see cref="global::Uno.Extensions.Reactive.IAsyncCommand"/> that can invoke the model&apos;s <see cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesModel.UpdateAsync"/> method. 
	/// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand UpdateAsync
    {
        get;
        private set;
    }
}
