/*
 * Wraps the message-template API: providers, templates and template images are read, created,
 * updated and deleted through the base class's GetAsync, PostAsync, PutAsync and DeleteAsync
 * helpers, each given a short path with the id or provider key formatted into it. The two list
 * calls that span every provider strip entries tied to ProviderKey.Member after the response
 * arrives. The per-provider and by-id calls return what the server sends unchanged. No state is
 * held beyond the client handed to the constructor.
 */
using System.Collections.Immutable;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Api.Client.Infrastructure;

namespace Galtaro.Api.Client.Areas.MessageTemplate
{
    /// <summary>
    /// ImmutableList.RemoveAll returns a new list without the matching items, and GetProvidersAsync
    /// and GetAllTemplatesAsync return that filtered copy. Member entries are therefore hidden only
    /// from those two lists; GetProviderAsync(ProviderKey.Member) and GetTemplatesForProviderAsync
    /// with that key still send the request and return the server's answer.
    /// </summary>
    public class MessageTemplateArea : GaltaroTenantAreaBase
    {
        public MessageTemplateArea(IAuthenticatedWebClient client) : base(client, "messagetemplate")
        {
        }

        // GET providers
        public async Task<ImmutableList<MessageTemplateProviderDto>> GetProvidersAsync()
            => (await GetAsync<ImmutableList<MessageTemplateProviderDto>>("providers"))
               .RemoveAll(p => p.Key == ProviderKey.Member);

        // GET provider
        public async Task<MessageTemplateProviderDto> GetProviderAsync(ProviderKey providerKey)
            => await GetAsync<MessageTemplateProviderDto>($"provider/{providerKey}");

        // GET templates
        public async Task<ImmutableList<MessageTemplateSummaryDto>> GetAllTemplatesAsync()
            => (await GetAsync<ImmutableList<MessageTemplateSummaryDto>>("templates"))
               .RemoveAll(t => t.ProviderKey == ProviderKey.Member);

        // GET templates for a provider
        public async Task<ImmutableList<MessageTemplateDto>> GetTemplatesForProviderAsync(ProviderKey providerKey)
            => await GetAsync<ImmutableList<MessageTemplateDto>>($"provider/{providerKey}/templates");

        // GET template by id
        public async Task<MessageTemplateDto> GetTemplateAsync(int id)
            => await GetAsync<MessageTemplateDto>($"{id}");

        // POST template
        public async Task<MessageTemplateDto> CreateTemplateAsync(MessageTemplateDto dto)
            => await PostAsync<MessageTemplateDto>("", dto);

        // PUT template
        public async Task<MessageTemplateDto> UpdateTemplateAsync(int id, MessageTemplateDto dto)
            => await PutAsync<MessageTemplateDto>($"{id}", dto);

        // POST images
        public async Task<MessageTemplateImageDto> AddImageAsync(MessageTemplateImageDto dto)
            => await PostAsync<MessageTemplateImageDto>("images", dto);

        // GET image
        public async Task<MessageTemplateImageDto> GetImageAsync(int id)
            => await GetAsync<MessageTemplateImageDto>($"images/{id}");

        // DELETE template
        public async Task DeleteTemplateAsync(int id)
            => await DeleteAsync($"{id}");
    }
}
