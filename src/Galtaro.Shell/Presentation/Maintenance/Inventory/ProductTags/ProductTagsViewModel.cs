// The view model of ProductTagsModel, in the shape of the MVUX-generated view models.
namespace Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags;

[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags.ProductTagsModel))]
public partial class ProductTagsViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the model this view model wraps, stored as object; the Model property casts it back.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;
	/// <summary>
	/// Each Bindable field wraps one of the model's states so the view can bind it as a plain
	/// property. All of them are created in the protected constructor.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Products.ProductTagDto>> _tags;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Products.ProductTagTypeDto>> _tagTypes;

	/// <summary>
	/// Builds its own model over the given client, so whoever resolves the view model only supplies
	/// the client.
	/// </summary>
	public ProductTagsViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client)
		: this(new global::Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags.ProductTagsModel(client))
	{
	}

	protected ProductTagsViewModel(global::Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags.ProductTagsModel model)
	{
		// The view model joins the model's reactive context instead of making its own, so its
		// properties and commands run in the same context as the model's states.
		var __reactive_ctx_ = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __reactive_ctx_);
		// Disposing the view model therefore disposes the model as well.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Back-reference from the model to the view model that wraps it.
		model.__reactiveBindableViewModel = this;
		// If a model state is null, construction fails at once with a NullReferenceException that
		// names the property, instead of failing later on the first binding.
		_isBusy = new(Property<bool>("IsBusy", model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		_tags = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Products.ProductTagDto>>("Tags", model.Tags ?? throw new global::System.NullReferenceException("The feed property 'Tags' is null. Public feeds fields must be initialized in the constructor.")));
		_tagTypes = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Products.ProductTagTypeDto>>("TagTypes", model.TagTypes ?? throw new global::System.NullReferenceException("The feed property 'TagTypes' is null. Public feeds fields must be initialized in the constructor.")));
		// Has no CanExecute, so it runs with any command parameter and ignores it. The command's
		// cancellation token reaches the model.
		LoadAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(LoadAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.LoadAsync(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		// Runs only for a null or int parameter: null is passed on as a null int?, and 3 as 3. No
		// cancellation token is passed to the model here.
		TagTypeNameAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(TagTypeNameAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is null or int, Execute = async (reactive_commandParameter, reactive_ct) => await model.TagTypeNameAsync((int?)reactive_commandParameter) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		// Disabled unless the parameter is a ProductTagDto, so a null parameter keeps the command
		// disabled rather than handing null to the model.
		UpsertAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(UpsertAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Products.ProductTagDto, Execute = async (reactive_commandParameter, reactive_ct) => await model.UpsertAsync((global::Galtaro.Data.Dto.Products.ProductTagDto)reactive_commandParameter!, reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		// Needs a boxed int, the tag's id. A string such as "5" fails CanExecute and is not
		// parsed.
		DeleteAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(DeleteAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is int, Execute = async (reactive_commandParameter, reactive_ct) => await model.DeleteAsync((int)reactive_commandParameter!, reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
	}

	public global::Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags.ProductTagsModel Model => (global::Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags.ProductTagsModel)__reactiveModel;

	/// <summary>
	/// Each getter reads the bindable's current value, and each setter pushes the new value back
	/// into the model's state.
	/// </summary>
	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Products.ProductTagDto> Tags
	{
		get => _tags.GetValue();
		set => _tags.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Products.ProductTagTypeDto> TagTypes
	{
		get => _tagTypes.GetValue();
		set => _tagTypes.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IAsyncCommand LoadAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand TagTypeNameAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand UpsertAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand DeleteAsync { get; private set; }
}
