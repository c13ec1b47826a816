// The view model of ProductTagEditorModel, in the shape of the MVUX-generated view models.
namespace Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags;

[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags.ProductTagEditorModel))]
public partial class ProductTagEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;
	/// <summary>
	/// These wrap the model's Id and Name states. Each read or write of the matching property goes
	/// through them.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _id;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _name;

	/// <summary>
	/// Creates its own fresh model, with Id 0 and an empty Name.
	/// </summary>
	public ProductTagEditorViewModel()
		: this(new global::Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags.ProductTagEditorModel())
	{
	}

	protected ProductTagEditorViewModel(global::Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags.ProductTagEditorModel model)
	{
		// The view model joins the model's source context. Its commands then run in the same
		// context that the model's DisposeAsync disposes.
		var __reactive_ctx_ = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __reactive_ctx_);
		// Disposing the view model also disposes the model it owns.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Stores a back-reference in the model's field, which pairs the model with this view
		// model.
		model.__reactiveBindableViewModel = this;
		// A null state fails here, at construction, with an exception naming the property, instead
		// of failing later at binding time.
		_id = new(Property<int>("Id", model.Id ?? throw new global::System.NullReferenceException("The feed property 'Id' is null. Public feeds fields must be initialized in the constructor.")));
		_name = new(Property<string>("Name", model.Name ?? throw new global::System.NullReferenceException("The feed property 'Name' is null. Public feeds fields must be initialized in the constructor.")));
		// CanExecute is false for null or any parameter that is not a ProductTagDto, so the cast
		// in Execute only sees that type.
		LoadFromDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(LoadFromDto), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Products.ProductTagDto, Execute = async (reactive_commandParameter, reactive_ct) => await model.LoadFromDto((global::Galtaro.Data.Dto.Products.ProductTagDto)reactive_commandParameter!, reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		// Accepts any parameter and ignores it. The DTO is built from the model's current Id and
		// Name.
		ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ToDto), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ToDto(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
	}

	/// <summary>
	/// Returns the same model instance the constructor received.
	/// </summary>
	public global::Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags.ProductTagEditorModel Model => (global::Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags.ProductTagEditorModel)__reactiveModel;

	/// <summary>
	/// Setting this pushes the value into the model's Id state, and getting it reads the value back
	/// through the same wrapper.
	/// </summary>
	public int Id
	{
		get => _id.GetValue();
		set => _id.SetValue(value);
	}

	/// <summary>
	/// Two-way bound by the dialog, so each edit flows straight into the model's Name state that
	/// ToDto later trims.
	/// </summary>
	public string Name
	{
		get => _name.GetValue();
		set => _name.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IAsyncCommand LoadFromDto { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ToDto { get; private set; }
}
