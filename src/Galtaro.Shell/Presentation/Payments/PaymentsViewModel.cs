using System;
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Payments;

#nullable enable
/// <summary>
/// Bindable view model of <see cref="PaymentsModel"/>, in the shape of the MVUX-generated view models of
/// this project (no generator output exists for this model): one bindable property per public
/// feed or state of the model, and one command per public method the views bind.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(PaymentsModel))]
public class PaymentsViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _includeRelated;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Immutable.IImmutableList<global::Galtaro.Shell.Presentation.Payments.PayableInvoiceRow>> _invoices;

	public PaymentsViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext)
		: this(new PaymentsModel(client, entityContext))
	{
	}

	protected PaymentsViewModel(PaymentsModel model)
	{
		// The view model shares the model's source context, so its feeds and commands run in one
		// context and are released together.
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		_isBusy = new(Property<bool>("IsBusy", model.IsBusy ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		_includeRelated = new(Property<bool>("IncludeRelated", model.IncludeRelated ?? throw new NullReferenceException("The feed property 'IncludeRelated' is null. Public feeds fields must be initialized in the constructor.")));
		_invoices = new(Property<global::System.Collections.Immutable.IImmutableList<global::Galtaro.Shell.Presentation.Payments.PayableInvoiceRow>>("Invoices", model.Invoices ?? throw new NullReferenceException("The feed property 'Invoices' is null. Public feeds fields must be initialized in the constructor.")));

		Refresh = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("Refresh", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					await model.RefreshAsync();
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
	}

	public PaymentsModel Model => (PaymentsModel)__reactiveModel!;

	public global::Uno.Extensions.Reactive.IAsyncCommand Refresh { get; private set; }

	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	public bool IncludeRelated
	{
		get => _includeRelated.GetValue();
		set => _includeRelated.SetValue(value);
	}

	public global::System.Collections.Immutable.IImmutableList<global::Galtaro.Shell.Presentation.Payments.PayableInvoiceRow> Invoices
	{
		get => _invoices.GetValue();
		set => _invoices.SetValue(value);
	}
}
