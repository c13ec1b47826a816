/*
 * Connects RecurringEditorModel to XAML bindings. The public constructor builds the model from the
 * API client and cache service. The protected constructor shares the model's source context,
 * registers the model for disposal and sets the model's back reference. It then wraps each of the
 * model's eleven feeds and states in a Bindable field behind a property of the same name. Saving
 * and marking dirty run as commands. The field edits are plain methods that call the model
 * directly and hand back its ValueTask.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Recurring;

#nullable enable
/// <summary>
/// Bindable view model of <see cref="RecurringEditorModel"/>, in the shape of the MVUX-generated view models of
/// this project (no generator output exists for this model): one bindable property per public
/// feed or state of the model, and one command per public method the views bind.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(RecurringEditorModel))]
public class RecurringEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the wrapped model typed as object; Model casts it back to RecurringEditorModel.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	/// <summary>
	/// Nullable, since no schedule is shown until the model's SetRecurringAsync gives one.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.Recurring.RecurringDto?> _recurring;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isDirty;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _errorMessage;
	/// <summary>
	/// Bound from the model's SaveError, which returns its ErrorMessage as a read-only feed, so
	/// this and ErrorMessage both show the last save's error.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _saveError;
	/// <summary>
	/// The list fields mirror the model's lookups. Frequency types and event roles load from the
	/// API, and order types, locations and event types come from the cache. Order roles and payment
	/// accounts stay empty until the model's Load methods run.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Recurring.FrequencyTypeDto>> _frequencyTypes;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderTypeDto>> _orderTypes;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Products.InventoryLocationDto>> _inventoryLocations;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Events.EventTypeDto>> _eventTypes;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderRoleDto>> _orderRoles;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Events.EventRoleDto>> _eventRoles;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Recurring.PaymentAccountOptionDto>> _paymentAccounts;

	/// <summary>
	/// Builds a model from the client and cache and passes it to the protected constructor.
	/// </summary>
	public RecurringEditorViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.Caching.ICacheService cache)
		: this(new RecurringEditorModel(client, cache))
	{
	}

	protected RecurringEditorViewModel(RecurringEditorModel model)
	{
		// The view model shares the model's source context, so its feeds and commands run in one
		// context and are released together.
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		// Disposing the view model also disposes the model, whose DisposeAsync releases the shared
		// source context.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Back reference from the model, set before any feed is bound.
		model.__reactiveBindableViewModel = this;
		// The string is the property name the binding raises changes for, so it must match the
		// property below. A null feed fails here with that name rather than at the first binding;
		// the lines after follow the same rule.
		_recurring = new(Property<global::Galtaro.Data.Dto.Recurring.RecurringDto?>("Recurring", model.Recurring ?? throw new NullReferenceException("The feed property 'Recurring' is null. Public feeds fields must be initialized in the constructor.")));
		_isDirty = new(Property<bool>("IsDirty", model.IsDirty ?? throw new NullReferenceException("The feed property 'IsDirty' is null. Public feeds fields must be initialized in the constructor.")));
		_errorMessage = new(Property<string>("ErrorMessage", model.ErrorMessage ?? throw new NullReferenceException("The feed property 'ErrorMessage' is null. Public feeds fields must be initialized in the constructor.")));
		_saveError = new(Property<string>("SaveError", model.SaveError ?? throw new NullReferenceException("The feed property 'SaveError' is null. Public feeds fields must be initialized in the constructor.")));
		_frequencyTypes = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Recurring.FrequencyTypeDto>>("FrequencyTypes", model.FrequencyTypes ?? throw new NullReferenceException("The feed property 'FrequencyTypes' is null. Public feeds fields must be initialized in the constructor.")));
		_orderTypes = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderTypeDto>>("OrderTypes", model.OrderTypes ?? throw new NullReferenceException("The feed property 'OrderTypes' is null. Public feeds fields must be initialized in the constructor.")));
		_inventoryLocations = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Products.InventoryLocationDto>>("InventoryLocations", model.InventoryLocations ?? throw new NullReferenceException("The feed property 'InventoryLocations' is null. Public feeds fields must be initialized in the constructor.")));
		_eventTypes = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Events.EventTypeDto>>("EventTypes", model.EventTypes ?? throw new NullReferenceException("The feed property 'EventTypes' is null. Public feeds fields must be initialized in the constructor.")));
		_orderRoles = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderRoleDto>>("OrderRoles", model.OrderRoles ?? throw new NullReferenceException("The feed property 'OrderRoles' is null. Public feeds fields must be initialized in the constructor.")));
		_eventRoles = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Events.EventRoleDto>>("EventRoles", model.EventRoles ?? throw new NullReferenceException("The feed property 'EventRoles' is null. Public feeds fields must be initialized in the constructor.")));
		_paymentAccounts = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Recurring.PaymentAccountOptionDto>>("PaymentAccounts", model.PaymentAccounts ?? throw new NullReferenceException("The feed property 'PaymentAccounts' is null. Public feeds fields must be initialized in the constructor.")));

		// No CanExecute is given, so the command accepts any parameter and ignores it. The model's
		// SaveAsync does nothing while no schedule is shown.
		SaveAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SaveAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					// The model catches save failures into ErrorMessage, so only exceptions raised
					// outside its try block reach DefaultErrorHandler.
					await model.SaveAsync(reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);

		// Sets IsDirty without touching the schedule, for panels that edit the DTO in place.
		MarkDirty = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("MarkDirty", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					// Ignores the command parameter, as the save command does.
					await model.MarkDirty(reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
	}

	/// <summary>
	/// Casts the stored model back; it is set in the protected constructor before any binding can
	/// read it.
	/// </summary>
	public RecurringEditorModel Model => (RecurringEditorModel)__reactiveModel!;

	public global::Uno.Extensions.Reactive.IAsyncCommand SaveAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand MarkDirty { get; private set; }

	/// <summary>
	/// Reads null while no schedule is shown, so views bound to its members must allow a null
	/// source.
	/// </summary>
	public global::Galtaro.Data.Dto.Recurring.RecurringDto? Recurring
	{
		get => _recurring.GetValue();
		set => _recurring.SetValue(value);
	}

	public bool IsDirty
	{
		get => _isDirty.GetValue();
		set => _isDirty.SetValue(value);
	}

	public string ErrorMessage
	{
		get => _errorMessage.GetValue();
		set => _errorMessage.SetValue(value);
	}

	/// <summary>
	/// Shows the same text as ErrorMessage, as a separate property name for bindings.
	/// </summary>
	public string SaveError
	{
		get => _saveError.GetValue();
		set => _saveError.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Recurring.FrequencyTypeDto> FrequencyTypes
	{
		get => _frequencyTypes.GetValue();
		set => _frequencyTypes.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderTypeDto> OrderTypes
	{
		get => _orderTypes.GetValue();
		set => _orderTypes.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Products.InventoryLocationDto> InventoryLocations
	{
		get => _inventoryLocations.GetValue();
		set => _inventoryLocations.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Events.EventTypeDto> EventTypes
	{
		get => _eventTypes.GetValue();
		set => _eventTypes.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Orders.OrderRoleDto> OrderRoles
	{
		get => _orderRoles.GetValue();
		set => _orderRoles.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Events.EventRoleDto> EventRoles
	{
		get => _eventRoles.GetValue();
		set => _eventRoles.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Recurring.PaymentAccountOptionDto> PaymentAccounts
	{
		get => _paymentAccounts.GetValue();
		set => _paymentAccounts.SetValue(value);
	}

	/// <summary>The schedule shown (null when none is selected).</summary>
	public global::Galtaro.Data.Dto.Recurring.RecurringDto? SelectedRecurring => Recurring;

	/// <summary>
	/// The field edits call the model directly with no cancellation token, and the caller awaits
	/// the returned ValueTask. Each one changes the shown schedule in place and marks it dirty, and
	/// does nothing while no schedule is shown.
	/// </summary>
	public global::System.Threading.Tasks.ValueTask UpdateStartDate(global::System.DateOnly? date) => Model.UpdateStartDate(date);

	public global::System.Threading.Tasks.ValueTask UpdateEndDate(global::System.DateOnly? date) => Model.UpdateEndDate(date);

	/// <summary>
	/// The frequency is stored as given, with no range check at this level.
	/// </summary>
	public global::System.Threading.Tasks.ValueTask UpdateFrequency(int frequency) => Model.UpdateFrequency(frequency);

	/// <summary>
	/// A null id is stored as 0, and the name is looked up in the loaded frequency types.
	/// </summary>
	public global::System.Threading.Tasks.ValueTask UpdateFrequencyType(int? frequencyTypeId) => Model.UpdateFrequencyType(frequencyTypeId);

	public global::System.Threading.Tasks.ValueTask UpdateNote(string? note) => Model.UpdateNote(note);
}
