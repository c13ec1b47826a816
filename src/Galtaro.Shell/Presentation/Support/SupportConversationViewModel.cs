using System;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services.Support;

namespace Galtaro.Shell.Presentation.Support;
/// <summary>The view-model side for the SupportConversationModel class. This is a generated ViewModel, DO NOT EDIT by hand.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Support.SupportConversationModel))]
public class SupportConversationViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;
	private (global::System.Type Type, string Identity, object Value)[] __reactiveModelArgs;
	private global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto> __Reactive_SelectedTicketMessages_i;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int?> _selectedTicketId { get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _replyText { get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int?> _lastSentMessageId { get; set; }

	public SupportConversationViewModel(global::Galtaro.Shell.Services.Support.ISupportService support) : this(new global::Galtaro.Shell.Presentation.Support.SupportConversationModel(support))
	{
		if ((global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload & global::Uno.Extensions.Reactive.Config.HotReloadSupport.ModelConstructorArgument) != 0)
		{
			__reactiveModelArgs = new (global::System.Type, string, object)[]
			{
				(typeof(global::Galtaro.Shell.Services.Support.ISupportService), nameof(support), (object)support)
			};
		}
	}

	protected SupportConversationViewModel(global::Galtaro.Shell.Presentation.Support.SupportConversationModel model)
	{
		var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);
		RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		if (_isBusy is null)
		{
			_isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsBusy", model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_selectedTicketId is null)
		{
			_selectedTicketId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int?>(Property<int?>("SelectedTicketId", model.SelectedTicketId ?? throw new global::System.NullReferenceException("The feed property 'SelectedTicketId' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (SelectedTicketMessages is null)
		{
			var __Reactive_feed = model.SelectedTicketMessages ?? throw new global::System.NullReferenceException("The list feed property 'SelectedTicketMessages' is null. Public feeds properties must be initialized in the constructor.");
			var __Reactive_state = ctx.GetOrCreateListState(__Reactive_feed);
			SelectedTicketMessages = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("SelectedTicketMessages", __Reactive_state);
		}
		if (_replyText is null)
		{
			_replyText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("ReplyText", model.ReplyText ?? throw new global::System.NullReferenceException("The feed property 'ReplyText' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_lastSentMessageId is null)
		{
			_lastSentMessageId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int?>(Property<int?>("LastSentMessageId", model.LastSentMessageId ?? throw new global::System.NullReferenceException("The feed property 'LastSentMessageId' is null. Public feeds fields must be initialized in the constructor.")));
		}
		GetTopicAreasAsync = new AsyncCommand(nameof(GetTopicAreasAsync), new CommandConfig[] { new CommandConfig { Execute = async (_, ct) => { await model.GetTopicAreasAsync(); } } }, Command.DefaultErrorHandler, ctx);
		Claim = new AsyncCommand(nameof(Claim), new CommandConfig[] { new CommandConfig { Execute = async (_, ct) => { await model.Claim(); } } }, Command.DefaultErrorHandler, ctx);
		Resolve = new AsyncCommand(nameof(Resolve), new CommandConfig[] { new CommandConfig { Execute = async (_, ct) => { await model.Resolve(); } } }, Command.DefaultErrorHandler, ctx);
		Close = new AsyncCommand(nameof(Close), new CommandConfig[] { new CommandConfig { Execute = async (_, ct) => { await model.Close(); } } }, Command.DefaultErrorHandler, ctx);
		ResetAttachTarget = new AsyncCommand(nameof(ResetAttachTarget), new CommandConfig[] { new CommandConfig { Execute = async (_, ct) => { await model.ResetAttachTarget(); } } }, Command.DefaultErrorHandler, ctx);
		if (model is global::System.ComponentModel.INotifyPropertyChanged inpc)
		{
			inpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	protected override (global::System.Type Type, string Identity, object Value)[] __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		var previous = __reactiveModel;
		__reactiveModel = updatedModel;
		if(previous is not null)
		{
			((dynamic)previous).__reactiveBindableViewModel = null;
			if(previous is global::System.ComponentModel.INotifyPropertyChanged prev_inpc) 
			{
				prev_inpc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}
		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		RegisterDisposable(updatedModel);
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(previous, updatedModel);
		if(updatedModel is global::System.ComponentModel.INotifyPropertyChanged inpc) 
		{
			inpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		RaisePropertyChanged("");
	}

	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		var model = (dynamic)updatedModel;
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
			}
			if (_isBusy is null)
			{
				_isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsBusy", ((global::Uno.Extensions.Reactive.IFeed<bool>)model.IsBusy) ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}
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
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedTicketId' from the updated model.");
			}
			if (_selectedTicketId is null)
			{
				_selectedTicketId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int?>(Property<int?>("SelectedTicketId", ((global::Uno.Extensions.Reactive.IFeed<int?>)model.SelectedTicketId) ?? throw new global::System.NullReferenceException("The feed property 'SelectedTicketId' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedTicketId' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedTicketMessages' from the updated model.");
			}
			if (SelectedTicketMessages is null)
			{
				var __Reactive_feed = ((global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto>)model.SelectedTicketMessages) ?? throw new global::System.NullReferenceException("The list feed property 'SelectedTicketMessages' is null. Public feeds properties must be initialized in the constructor.");
				var __Reactive_state = ctx.GetOrCreateListState(__Reactive_feed);
				SelectedTicketMessages = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("SelectedTicketMessages", __Reactive_state);
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedTicketMessages' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ReplyText' from the updated model.");
			}
			if (_replyText is null)
			{
				_replyText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("ReplyText", ((global::Uno.Extensions.Reactive.IFeed<string>)model.ReplyText) ?? throw new global::System.NullReferenceException("The feed property 'ReplyText' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ReplyText' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'LastSentMessageId' from the updated model.");
			}
			if (_lastSentMessageId is null)
			{
				_lastSentMessageId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int?>(Property<int?>("LastSentMessageId", ((global::Uno.Extensions.Reactive.IFeed<int?>)model.LastSentMessageId) ?? throw new global::System.NullReferenceException("The feed property 'LastSentMessageId' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'LastSentMessageId' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsAgent' from the updated model.");
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsAgent' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SendReply' from the updated model.");
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SendReply' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'AttachToLastSent' from the updated model.");
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'AttachToLastSent' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GetTopicAreasAsync' from the updated model.");
			}
			GetTopicAreasAsync = new AsyncCommand(nameof(GetTopicAreasAsync), new CommandConfig[] { new CommandConfig { Execute = async (_, ct) => { await model.GetTopicAreasAsync(); } } }, Command.DefaultErrorHandler, ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GetTopicAreasAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PromoteTicket' from the updated model.");
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PromoteTicket' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Claim' from the updated model.");
			}
			Claim = new AsyncCommand(nameof(Claim), new CommandConfig[] { new CommandConfig { Execute = async (_, ct) => { await model.Claim(); } } }, Command.DefaultErrorHandler, ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Claim' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Resolve' from the updated model.");
			}
			Resolve = new AsyncCommand(nameof(Resolve), new CommandConfig[] { new CommandConfig { Execute = async (_, ct) => { await model.Resolve(); } } }, Command.DefaultErrorHandler, ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Resolve' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Close' from the updated model.");
			}
			Close = new AsyncCommand(nameof(Close), new CommandConfig[] { new CommandConfig { Execute = async (_, ct) => { await model.Close(); } } }, Command.DefaultErrorHandler, ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Close' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ResetAttachTarget' from the updated model.");
			}
			ResetAttachTarget = new AsyncCommand(nameof(ResetAttachTarget), new CommandConfig[] { new CommandConfig { Execute = async (_, ct) => { await model.ResetAttachTarget(); } } }, Command.DefaultErrorHandler, ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ResetAttachTarget' from the updated model, this member is unlikely to work properly.");
			}
		}
	}

	private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
	{
		RaisePropertyChanged(args.PropertyName);
	}

	public global::Galtaro.Shell.Presentation.Support.SupportConversationModel Model => (global::Galtaro.Shell.Presentation.Support.SupportConversationModel)__reactiveModel;
	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	public int? SelectedTicketId
	{
		get => _selectedTicketId.GetValue();
		set => _selectedTicketId.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto> SelectedTicketMessages
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(
		 global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties,
		 typeof(global::Galtaro.Data.Dto.Support.SupportTicketMessageDto)
		 )]
		get => __Reactive_SelectedTicketMessages_i;

		private set => __Reactive_SelectedTicketMessages_i = value;
	}

	public string ReplyText
	{
		get => _replyText.GetValue();
		set => _replyText.SetValue(value);
	}

	public int? LastSentMessageId
	{
		get => _lastSentMessageId.GetValue();
		set => _lastSentMessageId.SetValue(value);
	}

	public bool IsAgent => Model.IsAgent;
	public global::System.Threading.Tasks.ValueTask SendReply(int ticketId, string body) => Model.SendReply(ticketId, body);
	public global::System.Threading.Tasks.ValueTask AttachToLastSent(string fileName, string contentType, byte[] content) => Model.AttachToLastSent(fileName, contentType, content);
	public global::Uno.Extensions.Reactive.IAsyncCommand GetTopicAreasAsync { get; private set; }
	public global::System.Threading.Tasks.ValueTask PromoteTicket(string subject, int? topicAreaGroupId) => Model.PromoteTicket(subject, topicAreaGroupId);
	public global::Uno.Extensions.Reactive.IAsyncCommand Claim { get; private set; }
	public global::Uno.Extensions.Reactive.IAsyncCommand Resolve { get; private set; }
	public global::Uno.Extensions.Reactive.IAsyncCommand Close { get; private set; }
	public global::Uno.Extensions.Reactive.IAsyncCommand ResetAttachTarget { get; private set; }
 }
