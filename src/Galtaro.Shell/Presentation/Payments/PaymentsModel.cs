using System.Collections.Immutable;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Payments.Enums;

namespace Galtaro.Shell.Presentation.Payments;

public partial record PaymentsModel
{
	private readonly IGaltaroClient _client;
	private readonly ICurrentEntityService _entityContext;

	public PaymentsModel(IGaltaroClient client, ICurrentEntityService entityContext)
	{
		_client = client;
		_entityContext = entityContext;
	}

	public IState<bool> IsBusy => State<bool>.Value(this, () => false);

	// Changing it makes the invoice feed re-fetch with the new value.
	public IState<bool> IncludeRelated => State<bool>.Value(this, () => false);

	// Bumped by RefreshAsync; re-triggers a fetch even when the entity is unchanged.
	IState<int> RefreshTick => State<int>.Value(this, () => 0);

	public IListState<PayableInvoiceRow> Invoices => ListState.FromFeed<PaymentsModel, PayableInvoiceRow>(
		this,
		Feed.SelectAsync<(CurrentEntityDto, bool, int), IImmutableList<PayableInvoiceRow>>(
				Feed.Combine(_entityContext.CurrentEntity, IncludeRelated, RefreshTick),
				async (t, ct) =>
				{
					// The tick value itself is ignored; only its change re-runs this fetch.
					var (entity, includeRelated, _) = t;

					// When no current entity is set (e.g. right after login),
					// skip the call instead of sending EntityId = 0.
					var entityId = entity?.Id ?? 0;
					if (entityId == 0)
					{
						return ImmutableList<PayableInvoiceRow>.Empty;
					}

					// Busy is raised only after the no-entity check, so an empty list never shows
					// the busy state.
					await State.SetAsync(IsBusy, true, ct);
					try
					{
						var dtos = await _client.GaltaroTenant.Payment.GetPayableInvoicesAsync(entityId, includeRelated);
						return dtos.Select(dto => new PayableInvoiceRow(dto)).ToImmutableList();
					}
					finally
					{
						// Cleared in finally so a failed fetch does not leave the screen marked
						// busy.
						await State.SetAsync(IsBusy, false, CancellationToken.None);
					}
				})
			.AsListFeed());

	/// <summary>
	/// Only the change matters, e.g. 0 to 1, so the feed re-fetches with the same entity and
	/// IncludeRelated.
	/// </summary>
	public async ValueTask RefreshAsync()
		=> await State.UpdateAsync(RefreshTick, t => t + 1);

	// Filter the method list down to the collection types: credit card, ACH and cash.
	public async Task<IReadOnlyList<PaymentMethodDto>> GetPaymentMethodsAsync()
		=> (await _client.GaltaroTenant.Payment.GetPaymentMethodsAsync())
			.Where(m => m.PaymentTypeId is (int)PaymentTypeEnum.CreditCard
				or (int)PaymentTypeEnum.ACH
				or (int)PaymentTypeEnum.Cash)
			.OrderBy(m => m.SortOrder)
			.ThenBy(m => m.Name)
			.ToList();

	// Payment categories for the picker, sorted by name.
	public async Task<IReadOnlyList<KeyValuePair<int, string>>> GetPaymentCategoriesAsync()
		=> (await _client.GaltaroTenant.Payment.GetPaymentCategoriesAsync())
			.OrderBy(c => c.Value)
			.ToList();

	public async Task<int> GetEntityIdAsync()
	{
		var entity = await _entityContext.CurrentEntity;
		// 0 stands for no current entity, the same sentinel the invoice feed and fee rates check.
		return entity?.Id ?? 0;
	}

	// Per-scheme CC convenience-fee rates, asked from the server for the
	// current entity.
	public async Task<IReadOnlyDictionary<int, decimal>> GetCcFeeRatesAsync()
	{
		var entityId = await _entityContext.CurrentEntity is { } e ? e.Id : 0;
		if (entityId == 0)
		{
			return new Dictionary<int, decimal>();
		}

		// Uses the same IncludeRelated value as the invoice feed when asking for fee rates.
		var includeRelated = await IncludeRelated;

		return await _client.GaltaroTenant.Payment.GetCreditCardFeeRatesAsync(entityId, includeRelated);
	}

	public async Task<MultiInvoicePaymentResultDto> PostAsync(MultiInvoicePaymentRequestDto request)
	{
		// The payment goes against the current entity; set it here so the
		// caller doesn't have to know that.
		request.EntityId = await _entityContext.CurrentEntity is { } e ? e.Id : 0;
		return await _client.GaltaroTenant.Payment.PostMultiInvoiceAsync(request);
	}
}
