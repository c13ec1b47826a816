using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(EventPlanEditorModel))]
	public class EventPlanEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected object __reactiveModel;

		private global::System.ValueTuple<global::System.Type, string, object>[] __reactiveModelArgs;

		private global::Uno.Extensions.Reactive.Bindings.Bindable<int>? _customerEventPlanId { get; set; }

		private global::Uno.Extensions.Reactive.Bindings.Bindable<int>? _entityId { get; set; }

		private global::Uno.Extensions.Reactive.Bindings.Bindable<int>? _eventPlanId { get; set; }

		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTime>? _startDate { get; set; }

		private global::Uno.Extensions.Reactive.Bindings.Bindable<int>? _orderId { get; set; }

		private global::Uno.Extensions.Reactive.Bindings.Bindable<int>? _eventId { get; set; }

		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EventPlanDto>>? _eventPlans { get; set; }

		public EventPlanEditorViewModel(
			global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client,
			global::Galtaro.Shell.Services.ICurrentEntityService entityService,
			global::Galtaro.Shell.Services.Caching.ICacheService cache)
			: this(
			new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.EventPlanEditorModel(
				client, entityService, cache)
		)
		{
			if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModel))
			{
				__reactiveModelArgs =
				[
					(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
					(typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityService", entityService),
					(typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cache", cache),
				];
			}
		}

		protected EventPlanEditorViewModel(EventPlanEditorModel model)
		{
			var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
			global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);

			RegisterDisposable(model);
			__reactiveModel = model;
			model.__reactiveBindableViewModel = this;

			_customerEventPlanId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("CustomerEventPlanId", model.CustomerEventPlanId ?? throw new global::System.NullReferenceException("The feed property 'CustomerEventPlanId' is null. Public feeds fields must be initialized in the constructor.")));
			_entityId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("EntityId", model.EntityId ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
			_eventPlanId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("EventPlanId", model.EventPlanId ?? throw new global::System.NullReferenceException("The feed property 'EventPlanId' is null. Public feeds fields must be initialized in the constructor.")));
			_startDate ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTime>(Property<global::System.DateTime>("StartDate", model.StartDate ?? throw new global::System.NullReferenceException("The feed property 'StartDate' is null. Public feeds fields must be initialized in the constructor.")));
			_orderId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("OrderId", model.OrderId ?? throw new global::System.NullReferenceException("The feed property 'OrderId' is null. Public feeds fields must be initialized in the constructor.")));
			_eventId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("EventId", model.EventId ?? throw new global::System.NullReferenceException("The feed property 'EventId' is null. Public feeds fields must be initialized in the constructor.")));
			_eventPlans ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EventPlanDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EventPlanDto>>("EventPlans", model.EventPlans ?? throw new global::System.NullReferenceException("The feed property 'EventPlans' is null. Public feeds fields must be initialized in the constructor.")));
			{
				ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
					"ToDto",
					configs: new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
					{
						new global::Uno.Extensions.Reactive.Commands.CommandConfig
						{
							Execute = async (reactive_commandParameter, reactive_ct) =>
							{
								await model.ToDto();
							},
						},
					},
					global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
					ctx
				);
			}
			if (model as global::System.ComponentModel.INotifyPropertyChanged is {} notifier)
			{
				notifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
		}

		protected override (global::System.Type type, string name, object instance)[] __Reactive_GetModelArguments()
			=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var oldModel = __reactiveModel;
			__reactiveModel = updatedModel;

			if (oldModel is not null)
			{
				((dynamic)oldModel).__reactiveBindableViewModel = null;
				if (oldModel as global::System.ComponentModel.INotifyPropertyChanged is {} oldNotifier)
				{
					oldNotifier.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}

			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
			__Reactive_TryPatchBindableProperties(oldModel, updatedModel);

			if (updatedModel as global::System.ComponentModel.INotifyPropertyChanged is {} updatedNotifier)
			{
				updatedNotifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}

			RaisePropertyChanged("");
		}

		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
		{
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().LogTrace("(RE)initializing 'CustomerEventPlanId' from the updated model.");
				}

				_customerEventPlanId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(
					"CustomerEventPlanId", ((global::Uno.Extensions.Reactive.IFeed<int>)((dynamic)updatedModel).CustomerEventPlanId!) ?? throw new global::System.NullReferenceException("The feed property 'CustomerEventPlanId' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().LogWarning("Failed to initialize 'CustomerEventPlanId' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().LogTrace("(RE)initializing 'EntityId' from the updated model.");
				}

				_entityId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(
					"EntityId", ((global::Uno.Extensions.Reactive.IFeed<int>)((dynamic)updatedModel).EntityId!) ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().LogWarning("Failed to initialize 'EntityId' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().LogTrace("(RE)initializing 'EventPlanId' from the updated model.");
				}

				_eventPlanId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(
					"EventPlanId", ((global::Uno.Extensions.Reactive.IFeed<int>)((dynamic)updatedModel).EventPlanId!) ?? throw new global::System.NullReferenceException("The feed property 'EventPlanId' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().LogWarning("Failed to initialize 'EventPlanId' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().LogTrace("(RE)initializing 'StartDate' from the updated model.");
				}

				_startDate ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTime>(Property<global::System.DateTime>(
					"StartDate", ((global::Uno.Extensions.Reactive.IFeed<global::System.DateTime>)((dynamic)updatedModel).StartDate!) ?? throw new global::System.NullReferenceException("The feed property 'StartDate' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().LogWarning("Failed to initialize 'StartDate' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().LogTrace("(RE)initializing 'OrderId' from the updated model.");
				}

				_orderId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(
					"OrderId", ((global::Uno.Extensions.Reactive.IFeed<int>)((dynamic)updatedModel).OrderId!) ?? throw new global::System.NullReferenceException("The feed property 'OrderId' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().LogWarning("Failed to initialize 'OrderId' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().LogTrace("(RE)initializing 'EventId' from the updated model.");
				}

				_eventId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(
					"EventId", ((global::Uno.Extensions.Reactive.IFeed<int>)((dynamic)updatedModel).EventId!) ?? throw new global::System.NullReferenceException("The feed property 'EventId' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().LogWarning("Failed to initialize 'EventId' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().LogTrace("(RE)initializing 'EventPlans' from the updated model.");
				}

				_eventPlans ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EventPlanDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EventPlanDto>>(
					"EventPlans", ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EventPlanDto>>)((dynamic)updatedModel).EventPlans!) ?? throw new global::System.NullReferenceException("The feed property 'EventPlans' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().LogWarning("Failed to initialize 'EventPlans' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().LogTrace("(RE)initializing 'ToDto' from the updated model.");
				}

				ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
					"ToDto",
					configs: new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
					{
						new global::Uno.Extensions.Reactive.Commands.CommandConfig
						{
							Execute = async (reactive_commandParameter, reactive_ct) =>
							{
								var model = updatedModel;
								await ((dynamic)model).ToDto();
							},
						},
					},
					global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
					ctx
				);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().LogWarning("Failed to initialize 'ToDto' from the updated model, this member is unlikely to work properly.");
				}
			}
		}

		private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
			=> RaisePropertyChanged(args.PropertyName);

		public EventPlanEditorModel Model
			=> (EventPlanEditorModel)__reactiveModel;

		public int CustomerEventPlanId
		{
			get => _customerEventPlanId.GetValue();
			set => _customerEventPlanId.SetValue(value);
		}

		public int EntityId
		{
			get => _entityId.GetValue();
			set => _entityId.SetValue(value);
		}

		public int EventPlanId
		{
			get => _eventPlanId.GetValue();
			set => _eventPlanId.SetValue(value);
		}

		public global::System.DateTime StartDate
		{
			get => _startDate.GetValue();
			set => _startDate.SetValue(value);
		}

		public int OrderId
		{
			get => _orderId.GetValue();
			set => _orderId.SetValue(value);
		}

		public int EventId
		{
			get => _eventId.GetValue();
			set => _eventId.SetValue(value);
		}

		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EventPlanDto> EventPlans
		{
			get => _eventPlans.GetValue();
			set => _eventPlans.SetValue(value);
		}

		public global::Uno.Extensions.Reactive.IAsyncCommand ToDto { get; private set; }
	}
}
