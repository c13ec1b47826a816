/*
 * Wraps the tenant-scoped endpoints under the "ai" route segment, which is passed to the base
 * class. Plain calls return deserialized DTOs through GetAsync, while replay and agent runs POST
 * through PostStreamingAsync and yield AG-UI events as the response is read. As async iterators,
 * the streaming methods send no request until enumeration starts.
 */
using System.Net.Http.Json;

using AGUI.Abstractions;
using AGUI.Client;

using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Ai;

namespace Galtaro.Api.Client.Areas.Ai;

public class AiArea : GaltaroTenantAreaBase
{
    public AiArea(IAuthenticatedWebClient client) : base(client, "ai") { }

    public Task<AiUsageSummaryDto> GetUsageAsync() =>
        GetAsync<AiUsageSummaryDto>("usage");

    /// <summary>
    /// A null id drops the query string entirely; otherwise the Guid appears in its default
    /// hyphenated form.
    /// </summary>
    public Task<AiPanelUsageDto> GetPanelUsageAsync(Guid? sessionId) =>
        GetAsync<AiPanelUsageDto>(sessionId is null ? "agent/usage" : $"agent/usage?sessionId={sessionId}");

    public Task<List<AiSessionSummaryDto>> GetSessionsAsync() =>
        GetAsync<List<AiSessionSummaryDto>>("agent/sessions");

    public Task<AiSessionDetailDto> GetSessionAsync(Guid id) =>
        GetAsync<AiSessionDetailDto>($"agent/sessions/{id}");

    public Task<string> GetBuyLinkAsync() =>
        GetAsync<string>("agent/buy-link");

    /// <summary>
    /// POST /api/tenants/{tenantId}/ai/agent/sessions/{id}/replay → AG-UI SSE frames.
    /// </summary>
    public async IAsyncEnumerable<BaseEvent> ReplaySessionAsync(
        Guid id,
        [System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken ct = default)
    {
        // The using scope spans every yield, so the response stays open until the caller stops
        // enumerating; a non-success status throws before any event is produced.
        using var response = await PostStreamingAsync($"agent/sessions/{id}/replay", () => new StringContent(string.Empty), ct);
        response.EnsureSuccessStatusCode();

        await foreach (var ev in response.ReadAGUIEventStreamAsync(ct))
        {
            yield return ev;
        }
    }

    /// <summary>
    /// POST /api/tenants/{tenantId}/ai/agent/run — streams AG-UI SSE frames.
    /// <see cref="AGUIResponseExtensions.ReadAGUIEventStreamAsync"/> handles the wire.
    /// </summary>
    public async IAsyncEnumerable<BaseEvent> RunAgentAsync(
        RunAgentInput input,
        int after,
        [System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken ct = default)
    {
        // The input is serialized with the source-generated AG-UI context, and after goes in the
        // query string rather than the body.
        using var response = await PostStreamingAsync($"agent/run?after={after}", () => JsonContent.Create(input, AGUIJsonSerializerContext.Default.RunAgentInput), ct);
        response.EnsureSuccessStatusCode();

        await foreach (var ev in response.ReadAGUIEventStreamAsync(ct))
        {
            yield return ev;
        }
    }
}
