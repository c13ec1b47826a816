/*
 * Wraps one AdvancedCustomFieldSearchModel so XAML can bind to it. The constructor gives this view
 * model the model's SourceContext, ties the model's disposal to its own, links the two objects
 * both ways, then wraps the model's four criteria states and its summary feed in Bindable fields.
 * The public properties forward their reads and writes to those fields. The two commands run the
 * model's PrepareSearchAsync and ClearAsync with the command's cancellation token. The request
 * that PrepareSearchAsync returns is not passed on by its command, so the request itself is
 * reached through Model.
 */
namespace Galtaro.Shell.Presentation.AdvancedSearch;

#nullable enable
/// <summary>
/// Bindable view model of <see cref="AdvancedCustomFieldSearchModel"/> (the Custom Fields search area), in the shape of the MVUX-generated view
/// models of this folder (no generator output exists for this model): one bindable property per public feed or
/// state of the model, the chip pickers' save delegates, and a command per public method.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(AdvancedCustomFieldSearchModel))]
public class AdvancedCustomFieldSearchViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _fieldName;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _fieldValue;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _createdFrom;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _createdTo;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _criteriaSummary;

	/// <summary>
	/// Lets the view model be created with no arguments. It then owns a new model whose criteria
	/// start empty: blank field name and value, and no dates.
	/// </summary>
	public AdvancedCustomFieldSearchViewModel()
		: this(new AdvancedCustomFieldSearchModel())
	{
	}

	protected AdvancedCustomFieldSearchViewModel(AdvancedCustomFieldSearchModel model)
	{
		// Reuses the model's context (GetOrCreate) rather than making a separate one. It is set on
		// this view model before any Property or command is built, and both commands below receive
		// the same context.
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		// The model is disposed together with this view model.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Links the model back to this view model, the reverse of __reactiveModel above.
		model.__reactiveBindableViewModel = this;
		// Each model property is read once here and wrapped. The string passed to Property names
		// the matching public property below, and the null check stops construction with a clear
		// message if a feed is missing.
		_fieldName = new(Property<string>("FieldName", model.FieldName ?? throw new NullReferenceException("The feed property 'FieldName' is null. Public feeds fields must be initialized in the constructor.")));
		_fieldValue = new(Property<string>("FieldValue", model.FieldValue ?? throw new NullReferenceException("The feed property 'FieldValue' is null. Public feeds fields must be initialized in the constructor.")));
		_createdFrom = new(Property<global::System.DateTimeOffset?>("CreatedFrom", model.CreatedFrom ?? throw new NullReferenceException("The feed property 'CreatedFrom' is null. Public feeds fields must be initialized in the constructor.")));
		_createdTo = new(Property<global::System.DateTimeOffset?>("CreatedTo", model.CreatedTo ?? throw new NullReferenceException("The feed property 'CreatedTo' is null. Public feeds fields must be initialized in the constructor.")));
		_criteriaSummary = new(Property<string>("CriteriaSummary", model.CriteriaSummary ?? throw new NullReferenceException("The feed property 'CriteriaSummary' is null. Public feeds fields must be initialized in the constructor.")));
		PrepareSearchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("PrepareSearchAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				// The command parameter is ignored. Only the token supplied by the command reaches
				// the model.
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					await model.PrepareSearchAsync(reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
		// Clearing resets all four criteria in the model; the Bindables above then show the empty
		// values.
		ClearAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					await model.ClearAsync(reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
	}

	/// <summary>
	/// Returns the model passed to the constructor, cast back from the object field.
	/// </summary>
	public AdvancedCustomFieldSearchModel Model => (AdvancedCustomFieldSearchModel)__reactiveModel!;

	public global::Uno.Extensions.Reactive.IAsyncCommand PrepareSearchAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ClearAsync { get; private set; }

	/// <summary>
	/// The getter returns the Bindable's current value. The setter writes through it into the
	/// model's FieldName state, which also feeds CriteriaSummary.
	/// </summary>
	public string FieldName
	{
		get => _fieldName.GetValue();
		set => _fieldName.SetValue(value);
	}

	public string FieldValue
	{
		get => _fieldValue.GetValue();
		set => _fieldValue.SetValue(value);
	}

	public global::System.DateTimeOffset? CreatedFrom
	{
		get => _createdFrom.GetValue();
		set => _createdFrom.SetValue(value);
	}

	public global::System.DateTimeOffset? CreatedTo
	{
		get => _createdTo.GetValue();
		set => _createdTo.SetValue(value);
	}

	public string CriteriaSummary
	{
		get => _criteriaSummary.GetValue();
		set => _criteriaSummary.SetValue(value);
	}

}
