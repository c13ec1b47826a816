using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Api.Client.Areas.Pipelines
{
    /// <summary>
    /// Managed client for the pipeline editor controller.
    /// </summary>
    public class PipelinesArea : GaltaroTenantAreaBase
    {
        /// <summary>
        /// Routes sit under "pipelines"; the list, get, save and delete methods below hide the base
        /// methods of the same name, and each calls a base overload by its different signature.
        /// </summary>
        public PipelinesArea(IAuthenticatedWebClient client)
            : base(client, "pipelines")
        {
        }

        /// <summary>List deal pipelines (optionally including inactive ones).</summary>
        public Task<List<PipelineDto>> ListAsync(bool includeInactive = false)
            => GetAsync<List<PipelineDto>>("", new { includeInactive });

        /// <summary>Fetch one pipeline.</summary>
        public Task<PipelineDto> GetAsync(int id)
            => GetAsync<PipelineDto>($"{id}");

        /// <summary>
        /// Create or update a pipeline; the persisted result is returned.
        /// </summary>
        public Task<PipelineDto> SaveAsync(PipelineDto pipeline)
            => PostAsync<PipelineDto>("", pipeline);

        /// <summary>Delete a pipeline.</summary>
        public Task DeleteAsync(int id)
            => DeleteAsync($"{id}");

        #region Pipeline templates + enterprise catalog

        /// <summary>Every pipeline template.</summary>
        public Task<List<PipelineTemplateDto>> ListTemplatesAsync()
            => GetAsync<List<PipelineTemplateDto>>("templates");

        /// <summary>
        /// Add a template to this tenant. Returns the tenant's full pipeline list afterwards.
        /// </summary>
        public Task<List<PipelineDto>> CopyTemplateAsync(string key)
            => PostAsync<List<PipelineDto>>($"templates/{Uri.EscapeDataString(key)}/copy");

        /// <summary>True when this tenant may publish to the catalog.</summary>
        public Task<bool> CanPublishToCatalogAsync()
            => GetAsync<bool>("catalog/can-publish");

        /// <summary>
        /// Publish one of this tenant's pipelines into the enterprise catalog.
        /// </summary>
        public Task<PipelineCatalogPublishResultDto> PublishToCatalogAsync(
            int pipelineId, PipelineCatalogPublishRequestDto request)
            => PostAsync<PipelineCatalogPublishResultDto>($"{pipelineId}/publish", request);

        /// <summary>Remove a template from the enterprise catalog.</summary>
        public Task RemoveFromCatalogAsync(string key)
            => DeleteAsync($"templates/{Uri.EscapeDataString(key)}");

        #endregion
    }
}
