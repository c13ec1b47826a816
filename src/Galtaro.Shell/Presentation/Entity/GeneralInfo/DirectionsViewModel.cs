using Uno.Extensions.Reactive.Bindings;
using System.CodeDom.Compiler;
using System;
using ComponentModel = System.ComponentModel;
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using System.Diagnostics.CodeAnalysis;
namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
	/// <summary>
	/// A bindable view model for DirectionsModel
	/// </summary>
	[BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.DirectionsModel))]
	[GeneratedCode("ViewModelGenTool_3","3")]
	public class DirectionsViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{

		///<inheritdoc cref="_IReactiveBindableViewModel_" />
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected object __reactiveModel;

		///<inheritdoc cref="_IReactiveBindableViewModel_" />
		private (Type type, string name, object value)[] __reactiveModelArgs;


		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Boolean> _isBusy { get; set; }

		/// <inheritdoc cref="DirectionsModel.DirectionsModel(IGaltaroClient, ICurrentEntityService)" />
		public DirectionsViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, ICurrentEntityService entityContext)
			: this(new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.DirectionsModel(client, entityContext))
		{
			if(global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.Constructor))
			{
				__reactiveModelArgs = new (Type type, string name, object value)[]{ (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client), (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext),};
			}
		}

		protected DirectionsViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.DirectionsModel model)
		{
			var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
			global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);

			RegisterDisposable(model);
			

			__reactiveModel = model;
			model.__reactiveBindableViewModel = this;
			
			
			if (_isBusy is null)
			{
				var property = "IsBusy";
				var feed = model.IsBusy;
				_isBusy= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Boolean>(Property<global::System.Boolean>(property, feed ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (CurrentEntity is null)
			{
				var property = "CurrentEntity";
				var feed = model.CurrentEntity;
				CurrentEntity= new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(property, feed ?? throw new NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (GeneralInfo is null)
			{
				var property = "GeneralInfo";
				var feed = model.GeneralInfo;
				GeneralInfo= new global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(property, feed ?? throw new NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
			}
			if (Entity is null)
			{
				var property = "Entity";
				var feed = model.Entity;
				Entity= new global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>(property, feed ?? throw new NullReferenceException("The feed field 'Entity' is null. Public feeds fields must be initialized in the constructor.")));
			}
			if (EntitySeeder is null)
			{
				var property = "EntitySeeder";
				var feed = model.EntitySeeder;
				EntitySeeder= new global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>(property, feed ?? throw new NullReferenceException("The feed field 'EntitySeeder' is null. Public feeds fields must be initialized in the constructor.")));
			}

			
			UpdateAsync= new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{new global::Uno.Extensions.Reactive.Commands.CommandConfig{Parameter = (ctx) => { return ctx.GetOrCreateSource<global::Galtaro.Data.Dto.Entities.EntityDto>(model.Entity); }
				, ParametersCoercing = global::Uno.Extensions.Reactive.Commands.CommandParametersCoercingStrategy.AllowOnlyExternalParameter,
				CanExecute = (reactive_commandParameter) => { if (!(reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityDto)) { return false; } return true; }
				, Execute = async (reactive_commandParameter, reactive_ct) => { global::Galtaro.Data.Dto.Entities.EntityDto entity = (global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter; await model.UpdateAsync(entity);}
				
				}, 
			   new global::Uno.Extensions.Reactive.Commands.CommandConfig{
				CanExecute = (reactive_commandParameter) => { if (!(reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityDto)) { return false; } if ((global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter == null) { return false; } return true; }
				, Execute = async (reactive_commandParameter, reactive_ct) => { global::Galtaro.Data.Dto.Entities.EntityDto entity = (global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter; await model.UpdateAsync(entity);}
				
				}, 
			}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);

			GetDirectionsAsync= new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetDirectionsAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{new global::Uno.Extensions.Reactive.Commands.CommandConfig{
				Execute = async (reactive_commandParameter, reactive_ct) => { await model.GetDirectionsAsync();}
				
				}, 
			}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
			

			// Delegate INotifyPropertyChanged to model (typically a record) otherwise we don't see those updates at all
			if (model as global::System.ComponentModel.INotifyPropertyChanged is { } notifyPropertyChanged)
			{
				notifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
		}

		/// <inheritdoc />
		protected override (Type type, string name, object value)[] __Reactive_GetModelArguments()
		{
			return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
		}

		/// <summary>
		/// Use internally this method to update model from partial constructors.
		/// </summary>
		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var previousModel = __reactiveModel;
			__reactiveModel = updatedModel;

			// Best-effort unregistration of the view model from the previous model
			if (previousModel is not null)
			{
				((dynamic)previousModel).__reactiveBindableViewModel = null!;
				if (previousModel as global::System.ComponentModel.INotifyPropertyChanged is { } previousNotifyPropertyChanged)
				{
					previousNotifyPropertyChanged.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}

			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
			var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel);
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, ctx);
			__Reactive_TryPatchBindableProperties(previousModel, updatedModel);

			// Register to model property change notifications (typically a Record model)
			if (updatedModel as global::System.ComponentModel.INotifyPropertyChanged is { } notifyPropertyChanged)
			{
				notifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}

			// Updates each bindable property
			RaisePropertyChanged(propertyName: "");
		}

		/// <summary>
		/// Use internally this method to initialize all bindable properties, in the case a new model is assigned.
		/// This method should NOT contains any 'public event' into the constructor.
		/// </summary>
		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
		{
			var model = (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.DirectionsModel)updatedModel;


			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
				}

				if (_isBusy is null)
				{
					var property = "IsBusy";
					var feed = ((global::Uno.Extensions.Reactive.IFeed<global::System.Boolean>)model.IsBusy);
					_isBusy= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Boolean>(Property<global::System.Boolean>(property, feed ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CurrentEntity' from the updated model.");
				}

				if (CurrentEntity is null)
				{
					var property = "CurrentEntity";
					var feed = ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>)model.CurrentEntity);
					CurrentEntity= new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(property, feed ?? throw new NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CurrentEntity' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GeneralInfo' from the updated model.");
				}

				if (GeneralInfo is null)
				{
					var property = "GeneralInfo";
					var feed = ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>)model.GeneralInfo);
					GeneralInfo= new global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(property, feed ?? throw new NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GeneralInfo' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Entity' from the updated model.");
				}

				if (Entity is null)
				{
					var property = "Entity";
					var feed = ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityDto>)model.Entity);
					Entity= new global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>(property, feed ?? throw new NullReferenceException("The feed field 'Entity' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Entity' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntitySeeder' from the updated model.");
				}

				if (EntitySeeder is null)
				{
					var property = "EntitySeeder";
					var feed = ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityDto>)model.EntitySeeder);
					EntitySeeder= new global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>(property, feed ?? throw new NullReferenceException("The feed field 'EntitySeeder' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntitySeeder' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'UpdateAsync' from the updated model.");
				}

				
			UpdateAsync= new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{new global::Uno.Extensions.Reactive.Commands.CommandConfig{Parameter = (ctx) => { return ctx.GetOrCreateSource<global::Galtaro.Data.Dto.Entities.EntityDto>(model.Entity); }
				, ParametersCoercing = global::Uno.Extensions.Reactive.Commands.CommandParametersCoercingStrategy.AllowOnlyExternalParameter,
				CanExecute = (reactive_commandParameter) => { if (!(reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityDto)) { return false; } return true; }
				, Execute = async (reactive_commandParameter, reactive_ct) => { global::Galtaro.Data.Dto.Entities.EntityDto entity = (global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter; await model.UpdateAsync(entity);}
				
				}, 
			   new global::Uno.Extensions.Reactive.Commands.CommandConfig{
				CanExecute = (reactive_commandParameter) => { if (!(reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityDto)) { return false; } if ((global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter == null) { return false; } return true; }
				, Execute = async (reactive_commandParameter, reactive_ct) => { global::Galtaro.Data.Dto.Entities.EntityDto entity = (global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter; await model.UpdateAsync(entity);}
				
				}, 
			}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			}
			catch (Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'UpdateAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GetDirectionsAsync' from the updated model.");
				}

				
			GetDirectionsAsync= new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetDirectionsAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{new global::Uno.Extensions.Reactive.Commands.CommandConfig{
				Execute = async (reactive_commandParameter, reactive_ct) => { await model.GetDirectionsAsync();}
				
				}, 
			}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			}
			catch (Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GetDirectionsAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
			
		}

		/// <summary>
		/// Forward model property changes to the view model (for partial views for instance)
		/// </summary>
		private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			RaisePropertyChanged(args.PropertyName);
		}

		public global::Galtaro.Shell.Presentation.Entity.GeneralInfo.DirectionsModel Model
		{
			get => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.DirectionsModel)__reactiveModel;
		}
		public bool IsBusy
		{
			get => _isBusy.GetValue();
			set => _isBusy.SetValue(value);
		}

		public global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel CurrentEntity
		{
			[System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel))]
			get; private set;
		}
		public global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel GeneralInfo
		{
			[System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel))]
			get; private set;
		}
		public global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel Entity
		{
			[System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel))]
			get; private set;
		}
		public global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel EntitySeeder
		{
			[System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel))]
			get; private set;
		}


		public global::Uno.Extensions.Reactive.IAsyncCommand UpdateAsync { get; private set; }
		public global::Uno.Extensions.Reactive.IAsyncCommand GetDirectionsAsync { get; private set; }
	}
}
