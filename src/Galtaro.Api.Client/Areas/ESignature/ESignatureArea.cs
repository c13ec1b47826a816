using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ESignature;

namespace Galtaro.Api.Client.Areas.ESignature
{
    /// <summary>
    /// Provides client-side access to e-signature management endpoints under the tenant-scoped <c>esignature</c> area.
    /// </summary>
    public class ESignatureArea : GaltaroTenantAreaBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ESignatureArea"/> class.
        /// </summary>
        /// <param name="client">The authenticated web client used to send tenant-scoped requests.</param>
        public ESignatureArea(IAuthenticatedWebClient client) : base(client, "esignature")
        {
        }

        /// <summary>
        /// Sends a signature request for the specified entity (event).
        /// </summary>
        public async Task<SignatureRequestDto?> SendForEntityAsync(int entityId, int? templateId = null,
            string? recipientEmail = null, string? recipientName = null)
        {
            // Null template and recipient fields are passed through unchanged, leaving their
            // choice to the server.
            var body = new SendForSignatureRequestDto
            {
                TemplateId = templateId,
                RecipientEmail = recipientEmail,
                RecipientName = recipientName
            };
            // This route is under entity, unlike SendForEventAsync, which posts to the event
            // route.
            return await PostAsync<SignatureRequestDto>($"entity/{entityId}/send", body);
        }

        /// <summary>
        /// Sends a signature request for the specified order.
        /// </summary>
        public async Task<SignatureRequestDto?> SendForOrderAsync(int orderId, int? templateId = null)
        {
            // Only the template id is set, so recipient fields stay at their defaults for an
            // order.
            var body = new SendForSignatureRequestDto { TemplateId = templateId };
            return await PostAsync<SignatureRequestDto>($"order/{orderId}/send", body);
        }

        /// <summary>
        /// Sends a signature request for the specified event.
        /// </summary>
        public async Task<SignatureRequestDto?> SendForEventAsync(int eventId, int? templateId = null)
        {
            // Unlike SendForEntityAsync, this overload gives no way to name a recipient.
            var body = new SendForSignatureRequestDto { TemplateId = templateId };
            return await PostAsync<SignatureRequestDto>($"event/{eventId}/send", body);
        }

        /// <summary>
        /// Retrieves a paginated list of signature requests for the current tenant.
        /// </summary>
        public async Task<PagedResult<SignatureRequestDto>?> GetSignatureRequestsAsync(int page = 1,
            int pageSize = 50)
        {
            // With the defaults, the first call asks for page 1 with up to 50 requests.
            var parameters = new Dictionary<string, object?>
            {
                ["page"] = page,
                ["pageSize"] = pageSize
            };
            // This listing is not filtered by entity; GetEntityRequestsAsync covers a single
            // entity.
            return await GetAsync<PagedResult<SignatureRequestDto>>("requests", parameters);
        }
        
        /// <summary>
        /// Retrieves the global PactSafe template catalogue.
        /// </summary>
        public async Task<List<ESignTemplateCatalogDto>> GetTemplateCatalogAsync()
            => await GetAsync<List<ESignTemplateCatalogDto>>("templates/catalog") ?? [];

        /// <summary>
        /// Retrieves the tenant's cloned PactSafe templates.
        /// </summary>
        public async Task<List<TenantESignTemplateDto>> GetTenantTemplatesAsync()
            => await GetAsync<List<TenantESignTemplateDto>>("templates") ?? [];
        
        /// <summary>
        /// Retrieves the recipient options (event contacts) eligible for e-signature on the specified entity (event),
        /// along with the tenant's default recipient when one is configured.
        /// </summary>
        public async Task<ESignRecipientOptionsDto> GetEntityRecipientsAsync(int entityId)
            => await GetAsync<ESignRecipientOptionsDto>($"entity/{entityId}/recipients") ?? new ESignRecipientOptionsDto();

        /// <summary>
        /// Retrieves all signature requests for the specified entity (event), ordered newest first.
        /// </summary>
        public async Task<List<SignatureRequestDto>> GetEntityRequestsAsync(int entityId)
            => await GetAsync<List<SignatureRequestDto>>($"entity/{entityId}/requests") ?? [];
        
        /// <summary>
        /// Clones a global PactSafe template into the tenant's account, returning the local copy.
        /// </summary>
        public async Task<TenantESignTemplateDto?> CloneTemplateAsync(int catalogId)
            => await PostAsync<TenantESignTemplateDto>($"templates/catalog/{catalogId}/clone");
    }
}
