using System.Collections.Generic;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Merge;

namespace Galtaro.Api.Client.Areas.Merge
{
    /// <summary>
    /// Record merge (deduplication) API. Merging can be slow, so
    /// <see cref="MergeAsync"/> and <see cref="UndoMergeAsync"/> use a longer timeout.
    /// </summary>
    public class MergeArea : GaltaroTenantAreaBase
    {
        /// <summary>
        /// Applies only to MergeAsync and UndoMergeAsync; preview and history keep the client's
        /// normal timeout.
        /// </summary>
        private static readonly System.TimeSpan MergeTimeout = System.TimeSpan.FromMinutes(15);

        /// <summary>
        /// Paths resolve under the "merge" area; the empty path is the area root, used for both
        /// executing and listing.
        /// </summary>
        public MergeArea(IAuthenticatedWebClient client) : base(client, "merge")
        {
        }

        /// <summary>Dry run: previews a merge.</summary>
        public Task<RecordMergePreviewDto> PreviewMergeAsync(RecordMergeRequest request)
            => PostAsync<RecordMergePreviewDto>("preview", request);

        /// <summary>Execute a merge; returns its history record.</summary>
        public Task<RecordMergeHistoryDto> MergeAsync(RecordMergeRequest request)
            => PostAsync<RecordMergeHistoryDto>("", request, MergeTimeout);

        /// <summary>Merge history.</summary>
        public Task<List<RecordMergeHistoryDto>> ListMergesAsync()
            => GetAsync<List<RecordMergeHistoryDto>>("");

        /// <summary>Reverts a merge.</summary>
        public Task<RecordMergeUndoResultDto> UndoMergeAsync(int mergeId)
            => PostAsync<RecordMergeUndoResultDto>($"{mergeId}/undo", (object?)null, MergeTimeout);
    }
}
