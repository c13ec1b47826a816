/*
 * Client for teaching-tips state: one read of the whole state, per-tour progress saves, a reset
 * that deletes all progress, and settings saves.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.TeachingTips;

namespace Galtaro.Api.Client.Areas.TeachingTips;

public class TeachingTipsArea : GaltaroTenantAreaBase
{
    public TeachingTipsArea(IAuthenticatedWebClient client) : base(client, "teaching-tips") { }

    public Task<TeachingTipsStateDto> GetStateAsync()
        => GetAsync<TeachingTipsStateDto>(string.Empty);

    /// <summary>
    /// tourKey is escaped, so "tour one" becomes "progress/tour%20one". ResetProgressAsync deletes
    /// the bare progress path with no key.
    /// </summary>
    public Task SaveProgressAsync(string tourKey, TeachingTourProgressDto progress)
        => PutAsync("progress/" + Uri.EscapeDataString(tourKey), progress);

    public Task ResetProgressAsync()
        => DeleteAsync("progress");

    public Task SaveSettingsAsync(TeachingTipSettingsDto settings)
        => PutAsync("settings", settings);
}
