using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.ConsumerAccounts;

namespace Galtaro.Api.Client.Areas.ConsumerAccount;

/// <summary>
/// Consumer account self-service client — lets a consumer open their own account
/// and optionally pay.
/// </summary>
public class ConsumerAccountArea : GaltaroTenantAreaBase
{
    /// <summary>
    /// Paths here resolve under "consumeraccount", as the member summaries show.
    /// </summary>
    public ConsumerAccountArea(IAuthenticatedWebClient client)
        : base(client, "consumeraccount")
    {
    }

    /// <summary>GET /api/consumeraccount/status — is signup open for this tenant.</summary>
    public async Task<ConsumerAccountStatusDto?> GetStatusAsync()
        => await GetAsync<ConsumerAccountStatusDto>("status");

    /// <summary>GET /api/consumeraccount/prefill — prefill account (or null).</summary>
    public async Task<ConsumerAccountPrefillDto?> GetPrefillAsync()
        => await GetAsync<ConsumerAccountPrefillDto?>("prefill");

    /// <summary>POST /api/consumeraccount/create — create the owner's account.</summary>
    public async Task<ConsumerAccountCreateResultDto?> CreateAsync(ConsumerAccountCreateRequestDto request)
        => await PostAsync<ConsumerAccountCreateResultDto?>("create", request);
}

/// <summary>
/// The consumer portal client — the area for a consumer's own account and linked pet accounts.
/// </summary>
public class ConsumerPortalArea : GaltaroTenantAreaBase
{
    /// <summary>
    /// This area uses the "consumer" segment, which is different from the "consumeraccount" segment
    /// used by ConsumerAccountArea, although both classes share this file.
    /// </summary>
    public ConsumerPortalArea(IAuthenticatedWebClient client)
        : base(client, "consumer")
    {
    }

    /// <summary>GET /api/consumer/home — the owner and their pets.</summary>
    public async Task<ConsumerHomeDto?> GetHomeAsync()
        => await GetAsync<ConsumerHomeDto>("home");

    /// <summary>POST /api/consumer/links/pay — tokenized Pay link.</summary>
    public async Task<ConsumerActionLinkDto?> GetPayLinkAsync()
        => await PostAsync<ConsumerActionLinkDto?>("links/pay", null);

    /// <summary>POST /api/consumer/links/renew — tokenized Renew link.</summary>
    public async Task<ConsumerActionLinkDto?> GetRenewLinkAsync()
        => await PostAsync<ConsumerActionLinkDto?>("links/renew", null);

    /// <summary>
    /// GET /api/consumer/pets/photos — every pet on the account with its photos.
    /// </summary>
    public async Task<List<ConsumerPetPhotosDto>> GetPetPhotosAsync()
        => await GetAsync<List<ConsumerPetPhotosDto>>("pets/photos");

    /// <summary>
    /// POST /api/consumer/pets/{petId}/photos — multipart upload of a pet photo.
    /// </summary>
    public async Task<ConsumerPetPhotoUploadResultDto?> AddPetPhotoAsync(int petId, string fileName,
        string contentType, byte[] content)
        => await PostFileAsync<ConsumerPetPhotoUploadResultDto>(
            $"pets/{petId}/photos", "file", fileName, content, contentType);

    /// <summary>DELETE …/photos/{documentId} — remove a consumer's own pet photo.</summary>
    public async Task RemovePetPhotoAsync(int petId, int documentId)
        => await DeleteAsync($"pets/{petId}/photos/{documentId}");
}
