/*
 * Connects a packing slip editor model to XAML bindings. The public constructor builds the model
 * from an API client. The protected constructor wraps a given model and binds four of its feeds:
 * the packing slip, the last error title, the last error text and the loading flag. Each feed goes
 * through a private Bindable field that a matching property reads and writes. The view model and
 * model share one source context, point at each other, and are disposed together. One command
 * loads a packing slip by an int id.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

#nullable enable
/// <summary>
/// Bindable view model of <see cref="PurchaseOrderPackingSlipEditorModel"/>, in the shape of the MVUX-generated view models of
/// this project (no generator output exists for this model): one bindable property per public
/// feed or state of the model, and one command per public method the views bind.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(PurchaseOrderPackingSlipEditorModel))]
public class PurchaseOrderPackingSlipEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the wrapped model typed as object; Model casts it back to the packing slip editor
	/// model.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	/// <summary>
	/// Backing store of PackingSlip, created in the constructor from the model's feed of the same
	/// name; the three fields below follow the same pattern.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipInformationDto> _packingSlip;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _lastErrorTitle;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _lastError;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isLoading;

	/// <summary>
	/// Builds a new model around the client and hands it to the protected constructor, which does
	/// all the wiring.
	/// </summary>
	public PurchaseOrderPackingSlipEditorViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client)
		: this(new PurchaseOrderPackingSlipEditorModel(client))
	{
	}

	protected PurchaseOrderPackingSlipEditorViewModel(PurchaseOrderPackingSlipEditorModel model)
	{
		// The view model shares the model's source context, so its feeds and commands run in one
		// context and are released together.
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		// Disposing the view model also disposes the model, whose DisposeAsync releases the shared
		// source context.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Back reference from the model to the view model that wraps it.
		model.__reactiveBindableViewModel = this;
		// The string is the property name the binding raises changes for, so it must match the
		// property below. A null feed fails here, naming the property, rather than at the first
		// binding.
		_packingSlip = new(Property<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipInformationDto>("PackingSlip", model.PackingSlip ?? throw new NullReferenceException("The feed property 'PackingSlip' is null. Public feeds fields must be initialized in the constructor.")));
		_lastErrorTitle = new(Property<string>("LastErrorTitle", model.LastErrorTitle ?? throw new NullReferenceException("The feed property 'LastErrorTitle' is null. Public feeds fields must be initialized in the constructor.")));
		_lastError = new(Property<string>("LastError", model.LastError ?? throw new NullReferenceException("The feed property 'LastError' is null. Public feeds fields must be initialized in the constructor.")));
		_isLoading = new(Property<bool>("IsLoading", model.IsLoading ?? throw new NullReferenceException("The feed property 'IsLoading' is null. Public feeds fields must be initialized in the constructor.")));

		LoadPackingSlip = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("LoadPackingSlip", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				// Only a boxed int enables the command; a null, string or long parameter leaves it
				// disabled.
				CanExecute = reactive_commandParameter => reactive_commandParameter is int,
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					// The cast expects what CanExecute admits, an int packing slip id.
					var parameter = (int)reactive_commandParameter!;
					// Passes the command's cancellation token through to the load.
					await model.LoadPackingSlipAsync(parameter, reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
	}

	/// <summary>
	/// Casts the stored model back to its type; it is set in the protected constructor before any
	/// binding can read it.
	/// </summary>
	public PurchaseOrderPackingSlipEditorModel Model => (PurchaseOrderPackingSlipEditorModel)__reactiveModel!;

	public global::Uno.Extensions.Reactive.IAsyncCommand LoadPackingSlip { get; private set; }

	public global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipInformationDto PackingSlip
	{
		get => _packingSlip.GetValue();
		set => _packingSlip.SetValue(value);
	}

	public string LastErrorTitle
	{
		get => _lastErrorTitle.GetValue();
		set => _lastErrorTitle.SetValue(value);
	}

	public string LastError
	{
		get => _lastError.GetValue();
		set => _lastError.SetValue(value);
	}

	public bool IsLoading
	{
		get => _isLoading.GetValue();
		set => _isLoading.SetValue(value);
	}
}
