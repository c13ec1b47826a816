using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Galtaro.Data.Dto.Messaging;
using Uno;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Logging;
using Uno.Extensions.Reactive.Sources;
using Uno.Extensions.Reactive.Utils;
using Uno.Logging;
using Microsoft.Extensions.Logging;
using Galtaro.Shell.Services.Messaging;

namespace Galtaro.Shell.Presentation.Messaging
{
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(MessageListModel))]
	public class MessageListViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected object __reactiveModel;
		private (global::System.Type Type, string Name, object Value)[] __reactiveModelArgs;
		private global::Galtaro.Data.Dto.Messaging.BindableMessageThreadDtoViewModel _Conversation;
		private global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Messaging.MessageDto> _Messages;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasMessages { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _messageToSend { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isSendingMessage { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _canSend { get; set; }

		public MessageListViewModel(global::Microsoft.Extensions.Logging.ILogger<MessageListModel> logger, global::Galtaro.Shell.Services.Messaging.IMessagingService messagingService) : this(
			new MessageListModel(logger, messagingService)
		)
		{
			if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.Constructor))
			{
				__reactiveModelArgs = new[]
				{
					(typeof(global::Microsoft.Extensions.Logging.ILogger<MessageListModel>), "logger", (object)logger),
					(typeof(global::Galtaro.Shell.Services.Messaging.IMessagingService), "messagingService", (object)messagingService)
				};
			}
		}

		protected MessageListViewModel(MessageListModel model)
		{
			var __scope = SourceContext.GetOrCreate(model);
			SourceContext.Set(this, __scope);
			this.RegisterDisposable(model);
			__reactiveModel = model;
			model.__reactiveBindableViewModel = this;
			this.Conversation ??= new global::Galtaro.Data.Dto.Messaging.BindableMessageThreadDtoViewModel(this.Property<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>("Conversation", model.Conversation ?? throw new global::System.NullReferenceException("The feed field 'Conversation' is null. Public feeds fields must be initialized in the constructor.")));
			if (this.Messages is null)
			{
				var __listFeed = model.Messages?.ToListFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageDto>, global::Galtaro.Data.Dto.Messaging.MessageDto>() ?? throw new global::System.NullReferenceException("The list feed property 'Messages' is null. Public feeds properties must be initialized in the constructor.");
				var __listState = __scope.GetOrCreateListState(__listFeed);
				this.Messages = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("Messages", __listState);
			}
			this._hasMessages ??= new Bindable<bool>(this.Property<bool>("HasMessages", model.HasMessages ?? throw new global::System.NullReferenceException("The feed property 'HasMessages' is null. Public feeds fields must be initialized in the constructor.")));
			this._messageToSend ??= new Bindable<string>(this.Property<string>("MessageToSend", model.MessageToSend ?? throw new global::System.NullReferenceException("The feed property 'MessageToSend' is null. Public feeds fields must be initialized in the constructor.")));
			this._isSendingMessage ??= new Bindable<bool>(this.Property<bool>("IsSendingMessage", model.IsSendingMessage ?? throw new global::System.NullReferenceException("The feed property 'IsSendingMessage' is null. Public feeds fields must be initialized in the constructor.")));
			this._canSend ??= new Bindable<bool>(this.Property<bool>("CanSend", model.CanSend ?? throw new global::System.NullReferenceException("The feed property 'CanSend' is null. Public feeds fields must be initialized in the constructor.")));
			this.SendMessage = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				"SendMessage",
				new CommandConfig[]
				{
					new() {
						Execute = async (reactive_commandParameter, reactive_ct) => 
						{
							await model.SendMessage();
						},
					}
				},
				Command.DefaultErrorHandler,
				__scope
			);
			if (model is global::System.ComponentModel.INotifyPropertyChanged __modelINPC)
			{
				__modelINPC.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
		}

		protected override (global::System.Type Type, string Name, object Value)[] __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var previousModel = __reactiveModel;
			__reactiveModel = updatedModel;
			if (previousModel is not null)
			{
				((dynamic)previousModel).__reactiveBindableViewModel = null;
				if (previousModel is global::System.ComponentModel.INotifyPropertyChanged __modelINPC)
				{
					__modelINPC.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}
			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			this.RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));
			__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
			if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged __modelNewINPC)
			{
				__modelNewINPC.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
			RaisePropertyChanged("");
		}

		/// <summary>
		/// Reinitialize all public initialized fields/properties, executed when another model is injected.
		/// </summary>
		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, SourceContext ctx)
		{
			dynamic model = updatedModel;
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'Conversation' from the updated model.");
				}
				this.Conversation ??= new global::Galtaro.Data.Dto.Messaging.BindableMessageThreadDtoViewModel(this.Property<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>("Conversation", (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>)model.Conversation ?? throw new global::System.NullReferenceException("The feed field 'Conversation' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'Conversation' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'Messages' from the updated model.");
				}
				if (this.Messages is null)
				{
					var __listFeed = ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageDto>>)model.Messages)?.ToListFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageDto>, global::Galtaro.Data.Dto.Messaging.MessageDto>() ?? throw new global::System.NullReferenceException("The list feed property 'Messages' is null. Public feeds properties must be initialized in the constructor.");
					var __listState = ctx.GetOrCreateListState(__listFeed);
					this.Messages = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("Messages", __listState);
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'Messages' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'HasMessages' from the updated model.");
				}
				this._hasMessages ??= new Bindable<bool>(this.Property<bool>("HasMessages", (global::Uno.Extensions.Reactive.IFeed<bool>)model.HasMessages ?? throw new global::System.NullReferenceException("The feed property 'HasMessages' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'HasMessages' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'MessageToSend' from the updated model.");
				}
				this._messageToSend ??= new Bindable<string>(this.Property<string>("MessageToSend", (global::Uno.Extensions.Reactive.IFeed<string>)model.MessageToSend ?? throw new global::System.NullReferenceException("The feed property 'MessageToSend' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'MessageToSend' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsSendingMessage' from the updated model.");
				}
				this._isSendingMessage ??= new Bindable<bool>(this.Property<bool>("IsSendingMessage", (global::Uno.Extensions.Reactive.IFeed<bool>)model.IsSendingMessage ?? throw new global::System.NullReferenceException("The feed property 'IsSendingMessage' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsSendingMessage' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'CanSend' from the updated model.");
				}
				this._canSend ??= new Bindable<bool>(this.Property<bool>("CanSend", (global::Uno.Extensions.Reactive.IFeed<bool>)model.CanSend ?? throw new global::System.NullReferenceException("The feed property 'CanSend' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'CanSend' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'SendMessage' from the updated model.");
				}
				this.SendMessage = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
					"SendMessage",
					new CommandConfig[]
					{
						new() {
							Execute = async (reactive_commandParameter, reactive_ct) => 
							{
								await model.SendMessage();
							},
						}
					},
					Command.DefaultErrorHandler,
					ctx
				);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'SendMessage' from the updated model, this member is unlikely to work properly.");
				}
			}
		}
		
		private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			RaisePropertyChanged(args.PropertyName);
		}

		/// <summary>
		/// Gets the underlying model backing the current bindable view-model instance.
		/// </summary>
		public global::Galtaro.Shell.Presentation.Messaging.MessageListModel Model => (global::Galtaro.Shell.Presentation.Messaging.MessageListModel)__reactiveModel;

		public global::Galtaro.Data.Dto.Messaging.BindableMessageThreadDtoViewModel Conversation
		{
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Messaging.BindableMessageThreadDtoViewModel))]
			get => _Conversation;
			private set => _Conversation = value;
		}

		public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Messaging.MessageDto> Messages
		{
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Messaging.MessageDto))]
			get => _Messages;
			private set => _Messages = value;
		}

		
		public bool HasMessages
		{
			get => _hasMessages.GetValue();
			set => _hasMessages.SetValue(value);
		}

		
		public string MessageToSend
		{
			get => _messageToSend.GetValue();
			set => _messageToSend.SetValue(value);
		}

		
		public bool IsSendingMessage
		{
			get => _isSendingMessage.GetValue();
			set => _isSendingMessage.SetValue(value);
		}

		
		public bool CanSend
		{
			get => _canSend.GetValue();
			set => _canSend.SetValue(value);
		}

		public IAsyncCommand SendMessage { get; private set;  }
	}
}
