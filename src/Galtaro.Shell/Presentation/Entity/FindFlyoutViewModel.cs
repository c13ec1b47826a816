// The view model of FindFlyoutModel, in the shape of the MVUX-generated view models, with the
// model's generated part (its back reference).
namespace Galtaro.Shell.Presentation.Entity;

public partial record FindFlyoutModel
{
	/// <summary>
	/// Back reference to the view model that wraps this model. The view model constructor sets it;
	/// it stays null until then.
	/// </summary>
	internal object? __reactiveBindableViewModel;
}

[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Presentation.Entity.FindFlyoutModel))]
public partial class FindFlyoutViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto>> _historyItems;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isHistoryLoading;

	public FindFlyoutViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext)
		: this(new global::Galtaro.Shell.Presentation.Entity.FindFlyoutModel(client, entityContext))
	{
	}

	/// <summary>
	/// Order matters. The source context is taken from the model and set on this view model before
	/// any feed or command is built, so all of them share that one context.
	/// </summary>
	protected FindFlyoutViewModel(global::Galtaro.Shell.Presentation.Entity.FindFlyoutModel model)
	{
		var __reactive_ctx_ = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __reactive_ctx_);
		// Disposing the view model also disposes the model.
		RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		// Every public feed of the model must be non-null by the time the model constructor
		// returns. A null feed throws here, naming the property, and the view model is never
		// built.
		_historyItems = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto>>("HistoryItems", model.HistoryItems ?? throw new global::System.NullReferenceException("The feed property 'HistoryItems' is null. Public feeds fields must be initialized in the constructor.")));
		_isHistoryLoading = new(Property<bool>("IsHistoryLoading", model.IsHistoryLoading ?? throw new global::System.NullReferenceException("The feed property 'IsHistoryLoading' is null. Public feeds fields must be initialized in the constructor.")));
		// The command parameter and the command's cancellation token are ignored, so cancelling
		// the command does not reach the model call.
		EnsureHistoryLoadedAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(EnsureHistoryLoadedAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.EnsureHistoryLoadedAsync() } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		// The command runs only for a null parameter or a history entry. A null parameter is
		// passed on to the model as null, and any other type disables the command.
		SelectHistoryEntryAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(SelectHistoryEntryAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is null or global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto, Execute = async (reactive_commandParameter, reactive_ct) => await model.SelectHistoryEntryAsync((global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto?)reactive_commandParameter) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		ClearHistoryAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ClearHistoryAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ClearHistoryAsync() } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
	}

	/// <summary>
	/// Only the constructor assigns the field, and it always stores a FindFlyoutModel, so the cast
	/// holds unless a subclass replaces it.
	/// </summary>
	public global::Galtaro.Shell.Presentation.Entity.FindFlyoutModel Model => (global::Galtaro.Shell.Presentation.Entity.FindFlyoutModel)__reactiveModel;

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto> HistoryItems
	{
		get => _historyItems.GetValue();
		set => _historyItems.SetValue(value);
	}

	public bool IsHistoryLoading
	{
		get => _isHistoryLoading.GetValue();
		set => _isHistoryLoading.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IAsyncCommand EnsureHistoryLoadedAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand SelectHistoryEntryAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ClearHistoryAsync { get; private set; }
}
