/*
 * Thin client for the payment-providers area: list, editor descriptor, upsert, active toggle and
 * delete, each a single HTTP call whose result comes straight from the base helpers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Api.Client.Areas.PaymentProviders;

public class PaymentProviderArea : GaltaroTenantAreaBase
{
    public PaymentProviderArea(IAuthenticatedWebClient client) : base(client, "payment-providers")
    {
    }

    public Task<List<PaymentProviderListItemDto>?> ListAsync()
        => GetAsync<List<PaymentProviderListItemDto>>("");

    public Task<PaymentProviderEditorDescriptorDto?> GetEditorAsync(int id)
        => GetAsync<PaymentProviderEditorDescriptorDto>("editor", new { id });

    public Task<PaymentProviderListItemDto?> UpsertAsync(SavePaymentProviderRequestDto request)
        => PutAsync<PaymentProviderListItemDto>("", request);

    /// <summary>
    /// The flag goes into the path as lowercase text, so id 7 with true posts to "7/active/true"
    /// with a null body.
    /// </summary>
    public Task SetActiveAsync(int id, bool isActive)
        => PostAsync($"{id}/active/{(isActive ? "true" : "false")}", null!);

    public Task DeleteAsync(int id) => DeleteAsync($"{id}");
}
