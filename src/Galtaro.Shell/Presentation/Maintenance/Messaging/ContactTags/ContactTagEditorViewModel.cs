// The view model of ContactTagEditorModel, in the shape of the MVUX-generated view models.
namespace Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags;

[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagEditorModel))]
public partial class ContactTagEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// The wrapped model, kept as object; Model casts it back.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;
	/// <summary>
	/// One Bindable per model state, each created in the protected constructor. Every public
	/// property below reads and writes through its own Bindable.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _id;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _name;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _description;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _symbol;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _flavor;

	/// <summary>
	/// Starts with a fresh model, so every editor gets states at their defaults until LoadFromDto
	/// fills them.
	/// </summary>
	public ContactTagEditorViewModel()
		: this(new global::Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagEditorModel())
	{
	}

	protected ContactTagEditorViewModel(global::Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagEditorModel model)
	{
		// Shares the model's reactive context, so the commands run where the model's states live.
		var __reactive_ctx_ = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __reactive_ctx_);
		// Disposing the view model disposes the model too.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Lets the model reach the view model that wraps it.
		model.__reactiveBindableViewModel = this;
		// Construction fails at once, naming the property, if any model state is null.
		_id = new(Property<int>("Id", model.Id ?? throw new global::System.NullReferenceException("The feed property 'Id' is null. Public feeds fields must be initialized in the constructor.")));
		_name = new(Property<string>("Name", model.Name ?? throw new global::System.NullReferenceException("The feed property 'Name' is null. Public feeds fields must be initialized in the constructor.")));
		_description = new(Property<string>("Description", model.Description ?? throw new global::System.NullReferenceException("The feed property 'Description' is null. Public feeds fields must be initialized in the constructor.")));
		_symbol = new(Property<string>("Symbol", model.Symbol ?? throw new global::System.NullReferenceException("The feed property 'Symbol' is null. Public feeds fields must be initialized in the constructor.")));
		_flavor = new(Property<int>("Flavor", model.Flavor ?? throw new global::System.NullReferenceException("The feed property 'Flavor' is null. Public feeds fields must be initialized in the constructor.")));
		// Enabled only when the parameter is a ContactTagDto, so the cast that follows cannot
		// fail.
		LoadFromDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(LoadFromDto), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.ContactTagDto, Execute = async (reactive_commandParameter, reactive_ct) => await model.LoadFromDto((global::Galtaro.Data.Dto.Entities.ContactTagDto)reactive_commandParameter!, reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		// Has no CanExecute, so any parameter is accepted and ignored.
		ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ToDto), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ToDto(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
	}

	public global::Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagEditorModel Model => (global::Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags.ContactTagEditorModel)__reactiveModel;

	/// <summary>
	/// Setting a property writes into the matching model state, so the model's ToDto sees what the
	/// dialog holds.
	/// </summary>
	public int Id
	{
		get => _id.GetValue();
		set => _id.SetValue(value);
	}

	public string Name
	{
		get => _name.GetValue();
		set => _name.SetValue(value);
	}

	public string Description
	{
		get => _description.GetValue();
		set => _description.SetValue(value);
	}

	public string Symbol
	{
		get => _symbol.GetValue();
		set => _symbol.SetValue(value);
	}

	/// <summary>
	/// Flavor passes to and from the DTO unchanged, with no null or blank handling.
	/// </summary>
	public int Flavor
	{
		get => _flavor.GetValue();
		set => _flavor.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IAsyncCommand LoadFromDto { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ToDto { get; private set; }
}
