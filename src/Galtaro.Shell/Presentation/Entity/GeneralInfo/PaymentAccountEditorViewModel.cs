/*
 * Exposes PaymentAccountEditorModel's feeds and states to XAML as plain properties, plus a ToDto
 * command. The public constructor builds the model from the cache service. The protected
 * constructor does the wiring: it shares the model's source context, takes the model for disposal,
 * links model and view model to each other, and then wraps the model's feeds and states in
 * Bindables under their property names. Getters return the latest value the model pushed. Setters
 * on state-backed properties write back into the model, where ToDto reads them.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

#nullable enable
/// <summary>
/// Bindable view model of <see cref="PaymentAccountEditorModel"/>, in the shape of the MVUX-generated view models of
/// this project (no generator output exists for this model): one bindable property per public
/// feed or state of the model, and one command per public method the views bind.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(PaymentAccountEditorModel))]
public class PaymentAccountEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Held as object and cast back by Model; the attribute hides it from editor completion.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	/// <summary>
	/// Each backing store is filled once in the protected constructor and follows the model feed or
	/// state of the same name.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Payments.PaymentMethodDto>> _paymentMethods;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _customerPaymentAccountId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int?> _entityId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int?> _paymentMethodId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _name;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _accountNumber;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _expirationMonth;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _expirationYear;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isDefault;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isNew;
	/// <summary>
	/// Both come from the model's private MinExpiration feed, which is recomputed whenever
	/// ExpirationMonth or ExpirationYear changes.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _minExpYear;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _minExpMonth;

	/// <summary>
	/// Entry point for dependency injection: the model gets this cache service, whose
	/// PaymentMethods feed is exposed below.
	/// </summary>
	public PaymentAccountEditorViewModel(global::Galtaro.Shell.Services.Caching.ICacheService cacheService)
		: this(new PaymentAccountEditorModel(cacheService))
	{
	}

	protected PaymentAccountEditorViewModel(PaymentAccountEditorModel model)
	{
		// The view model shares the model's source context, so its feeds and commands run in one
		// context and are released together.
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		// Disposing this view model then disposes the model as well.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Back-reference from the model to this view model, set before any property is wrapped.
		model.__reactiveBindableViewModel = this;
		// Each model property is read once here; a null feed stops construction with a
		// NullReferenceException that names the property.
		_paymentMethods = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Payments.PaymentMethodDto>>("PaymentMethods", model.PaymentMethods ?? throw new NullReferenceException("The feed property 'PaymentMethods' is null. Public feeds fields must be initialized in the constructor.")));
		_customerPaymentAccountId = new(Property<int>("CustomerPaymentAccountId", model.CustomerPaymentAccountId ?? throw new NullReferenceException("The feed property 'CustomerPaymentAccountId' is null. Public feeds fields must be initialized in the constructor.")));
		_entityId = new(Property<int?>("EntityId", model.EntityId ?? throw new NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
		_paymentMethodId = new(Property<int?>("PaymentMethodId", model.PaymentMethodId ?? throw new NullReferenceException("The feed property 'PaymentMethodId' is null. Public feeds fields must be initialized in the constructor.")));
		_name = new(Property<string>("Name", model.Name ?? throw new NullReferenceException("The feed property 'Name' is null. Public feeds fields must be initialized in the constructor.")));
		_accountNumber = new(Property<string>("AccountNumber", model.AccountNumber ?? throw new NullReferenceException("The feed property 'AccountNumber' is null. Public feeds fields must be initialized in the constructor.")));
		_expirationMonth = new(Property<string>("ExpirationMonth", model.ExpirationMonth ?? throw new NullReferenceException("The feed property 'ExpirationMonth' is null. Public feeds fields must be initialized in the constructor.")));
		_expirationYear = new(Property<string>("ExpirationYear", model.ExpirationYear ?? throw new NullReferenceException("The feed property 'ExpirationYear' is null. Public feeds fields must be initialized in the constructor.")));
		_isDefault = new(Property<bool>("IsDefault", model.IsDefault ?? throw new NullReferenceException("The feed property 'IsDefault' is null. Public feeds fields must be initialized in the constructor.")));
		// Follows CustomerPaymentAccountId: true while the id is 0 or below, so 0 gives true and a
		// stored id such as 12 gives false.
		_isNew = new(Property<bool>("IsNew", model.IsNew ?? throw new NullReferenceException("The feed property 'IsNew' is null. Public feeds fields must be initialized in the constructor.")));
		_minExpYear = new(Property<int>("MinExpYear", model.MinExpYear ?? throw new NullReferenceException("The feed property 'MinExpYear' is null. Public feeds fields must be initialized in the constructor.")));
		_minExpMonth = new(Property<int>("MinExpMonth", model.MinExpMonth ?? throw new NullReferenceException("The feed property 'MinExpMonth' is null. Public feeds fields must be initialized in the constructor.")));

		// The command awaits model.ToDto but drops its result, so the built account, or null when
		// Build rejects the fields, never reaches the view this way; code that needs the account
		// calls Model.ToDto. The parameter is ignored, the command's token is passed to every
		// state read in ToDto, and exceptions go to the library's default command error handler.
		ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ToDto", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					await model.ToDto(reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
	}

	/// <summary>
	/// Typed access to the wrapped model, for callers that need ToDto's result.
	/// </summary>
	public PaymentAccountEditorModel Model => (PaymentAccountEditorModel)__reactiveModel!;

	public global::Uno.Extensions.Reactive.IAsyncCommand ToDto { get; private set; }

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Payments.PaymentMethodDto> PaymentMethods
	{
		get => _paymentMethods.GetValue();
		set => _paymentMethods.SetValue(value);
	}

	/// <summary>
	/// A value of 0 or below marks the account as new, so Build then requires AccountNumber and
	/// returns Id 0.
	/// </summary>
	public int CustomerPaymentAccountId
	{
		get => _customerPaymentAccountId.GetValue();
		set => _customerPaymentAccountId.SetValue(value);
	}

	public int? EntityId
	{
		get => _entityId.GetValue();
		set => _entityId.SetValue(value);
	}

	public int? PaymentMethodId
	{
		get => _paymentMethodId.GetValue();
		set => _paymentMethodId.SetValue(value);
	}

	public string Name
	{
		get => _name.GetValue();
		set => _name.SetValue(value);
	}

	/// <summary>
	/// Build reads this only for a new account; for a stored one the result carries no account
	/// number, whatever is typed.
	/// </summary>
	public string AccountNumber
	{
		get => _accountNumber.GetValue();
		set => _accountNumber.SetValue(value);
	}

	/// <summary>
	/// Kept as text. For a card, Build needs a month of 1 to 12 and a four-digit year not before
	/// the current month, so "13" as a month or "25" as a year gives no account.
	/// </summary>
	public string ExpirationMonth
	{
		get => _expirationMonth.GetValue();
		set => _expirationMonth.SetValue(value);
	}

	public string ExpirationYear
	{
		get => _expirationYear.GetValue();
		set => _expirationYear.SetValue(value);
	}

	public bool IsDefault
	{
		get => _isDefault.GetValue();
		set => _isDefault.SetValue(value);
	}

	public bool IsNew
	{
		get => _isNew.GetValue();
		set => _isNew.SetValue(value);
	}

	/// <summary>
	/// Falls back to the current year when the stored expiration is missing, unreadable or already
	/// past.
	/// </summary>
	public int MinExpYear
	{
		get => _minExpYear.GetValue();
		set => _minExpYear.SetValue(value);
	}

	public int MinExpMonth
	{
		get => _minExpMonth.GetValue();
		set => _minExpMonth.SetValue(value);
	}

	/// <summary>
	/// Both values come from the device clock. The month is unpadded text, such as "3" for March,
	/// which TryParseExpiration accepts.
	/// </summary>
	public global::System.Threading.Tasks.ValueTask<int> GetCurrentYear() => Model.GetCurrentYear();

	public global::System.Threading.Tasks.ValueTask<string> GetCurrentMonth() => Model.GetCurrentMonth();
}
