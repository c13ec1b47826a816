/*
 * Wraps the corkboard web API for one tenant: each method builds a path relative to the
 * "corkboard" area handed to the base class and hands it, with any body, to the base class's GET,
 * POST, PUT, DELETE or file helpers. Request values are either packed into small DTOs or
 * interpolated into the path. No state is kept between calls. Implementing ICorkboardApi here
 * replaces that interface's defaults, which return empty results, store nothing or throw, with
 * real server calls.
 */
using System.Globalization;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Api.Client.Areas.Corkboard;

// The board, its cards, their shares and the per-user preferences.
public class CorkboardArea(IAuthenticatedWebClient client) : GaltaroTenantAreaBase(client, "corkboard"), ICorkboardApi
{
    public Task<CorkboardDto> GetBoardAsync()
    {
        return GetAsync<CorkboardDto>(string.Empty);
    }

    public Task<CorkboardCardDetailDto> GetCardAsync(int cardId)
    {
        return GetAsync<CorkboardCardDetailDto>($"cards/{cardId}");
    }

    /// <summary>
    /// The interface default returns an empty list without a request; here the arrivals for the
    /// given entity come from the server.
    /// </summary>
    public Task<List<CorkboardCardDto>> GetArrivalCardsAsync(int entityId)
    {
        return GetAsync<List<CorkboardCardDto>>($"arrival/{entityId}");
    }

    /// <summary>
    /// Another entity's board and its cards sit under boards/{entityId}, so GetCardOfAsync(5, 12)
    /// asks for boards/5/cards/12; the interface defaults for both throw NotSupportedException.
    /// </summary>
    public Task<CorkboardDto> GetBoardOfAsync(int entityId)
    {
        return GetAsync<CorkboardDto>($"boards/{entityId}");
    }

    public Task<CorkboardCardDetailDto> GetCardOfAsync(int entityId, int cardId)
    {
        return GetAsync<CorkboardCardDetailDto>($"boards/{entityId}/cards/{cardId}");
    }

    public Task<CorkboardCardDto> CreateCardAsync(CorkboardCardSaveDto card)
    {
        return PostAsync<CorkboardCardDto>("cards", card);
    }

    public Task<CorkboardCardDto> UpdateCardAsync(int cardId, CorkboardCardSaveDto card)
    {
        return PutAsync<CorkboardCardDto>($"cards/{cardId}", card);
    }

    public Task SaveLayoutAsync(List<CorkboardCardLayoutDto> layout)
    {
        return PutAsync("cards/layout", layout);
    }

    public Task<CorkboardCardDto> SetDoneAsync(int cardId, bool done)
    {
        // The flag travels in a body DTO rather than in the path, so marking done and undoing it
        // hit the same address.
        return PostAsync<CorkboardCardDto>($"cards/{cardId}/done", new CorkboardDoneDto { Done = done });
    }

    public Task DeleteCardAsync(int cardId)
    {
        return DeleteAsync($"cards/{cardId}");
    }

    public Task SendCardAsync(int cardId, int toEntityId)
    {
        return PostAsync($"cards/{cardId}/send", new CorkboardSendDto { ToEntityId = toEntityId });
    }

    public Task SetSharesAsync(int cardId, List<int> entityIds)
    {
        return PutAsync($"cards/{cardId}/shares", new CorkboardShareDto { EntityIds = entityIds });
    }

    public Task<CorkboardNoteDto> AddNoteAsync(int cardId, string text)
    {
        return PostAsync<CorkboardNoteDto>($"cards/{cardId}/notes", new CorkboardNoteSaveDto { Text = text });
    }

    public Task<CorkboardPinnedDto> GetPinnedAsync(string irl)
    {
        // The irl value goes as an anonymous object of values next to the path, not as part of it.
        return GetAsync<CorkboardPinnedDto>("pinned", new { irl });
    }

    public Task<CorkboardBadgeDto> GetBadgeAsync()
    {
        return GetAsync<CorkboardBadgeDto>("badge");
    }

    public Task<List<CorkboardUserDto>> GetUsersAsync()
    {
        return GetAsync<List<CorkboardUserDto>>("users");
    }

    public Task<CorkboardFolderDto> CreateFolderAsync(CorkboardFolderDto folder)
    {
        return PostAsync<CorkboardFolderDto>("folders", folder);
    }

    public Task<CorkboardFolderDto> UpdateFolderAsync(int folderId, CorkboardFolderDto folder)
    {
        return PutAsync<CorkboardFolderDto>($"folders/{folderId}", folder);
    }

    public Task DeleteFolderAsync(int folderId)
    {
        return DeleteAsync($"folders/{folderId}");
    }

    /// <summary>
    /// UpdateSettingsAsync has no override in this class, so a call through the interface runs its
    /// default, which lands here with a preferences DTO that carries only ShowJokes.
    /// </summary>
    public Task<CorkboardPreferencesDto> SetPreferencesAsync(CorkboardPreferencesDto preferences)
    {
        return PutAsync<CorkboardPreferencesDto>("preferences", preferences);
    }

    public Task<CorkboardLinkDto> TieAsync(CorkboardLinkSaveDto link)
    {
        return PostAsync<CorkboardLinkDto>("links", link);
    }

    public Task<CorkboardLinkDto> RelabelLinkAsync(int linkId, string label)
    {
        // Reuses the link save DTO with only Label set; every other field is left at its default.
        return PutAsync<CorkboardLinkDto>($"links/{linkId}", new CorkboardLinkSaveDto { Label = label });
    }

    public Task CutLinkAsync(int linkId)
    {
        return DeleteAsync($"links/{linkId}");
    }

    public Task<CorkboardLinkDto> JoinStringAsync(int cardId, CorkboardStringRequestDto request)
    {
        return PostAsync<CorkboardLinkDto>($"cards/{cardId}/string", request);
    }

    public async Task<CorkboardMorningSummaryDto> TakeMorningSummaryAsync()
    {
        // Sent with no body; the interface default would hand back null instead of a summary.
        return await PostAsync<CorkboardMorningSummaryDto>("morning-summary");
    }

    public Task<CorkboardMorningSummaryPreferenceDto> GetMorningSummaryPreferenceAsync()
    {
        return GetAsync<CorkboardMorningSummaryPreferenceDto>("morning-summary/preference");
    }

    public Task SetMorningSummaryPreferenceAsync(CorkboardMorningSummaryPreferenceDto preference)
    {
        return PutAsync("morning-summary/preference", preference);
    }

    public Task<List<CorkboardCardDto>> GetSnoozedAsync()
    {
        return GetAsync<List<CorkboardCardDto>>("snoozed");
    }

    /// <summary>
    /// A null until is passed through unchanged inside the snooze DTO.
    /// </summary>
    public Task<CorkboardCardDto> SnoozeCardAsync(int cardId, DateTime? until)
    {
        return PostAsync<CorkboardCardDto>($"cards/{cardId}/snooze", new CorkboardSnoozeDto { Until = until });
    }

    public Task<CorkboardCardDto> RestoreCardAsync(int cardId)
    {
        // Restore and recall both POST with no body, so only the path tells them apart.
        return PostAsync<CorkboardCardDto>($"cards/{cardId}/restore");
    }

    public Task<CorkboardCardDto> RecallCardAsync(int cardId)
    {
        return PostAsync<CorkboardCardDto>($"cards/{cardId}/recall");
    }

    public Task<CorkboardCardDto> CreatePhotoCardAsync(byte[] bytes, string fileName, string contentType, string caption, string irl, int folderId, int x, int y)
    {
        // Sends a multipart form with the bytes under the field name "file" and the rest as text
        // fields. Null caption or irl become empty strings, so all five fields are always present.
        // The numbers use the invariant culture so their text does not follow the current culture;
        // folderId 7, x 120 and y -40 go as "7", "120" and "-40".
        return PostFileAsync<CorkboardCardDto>("photos", "file", fileName, bytes, contentType, new Dictionary<string, string>
        {
            ["caption"] = caption ?? string.Empty,
            ["irl"] = irl ?? string.Empty,
            ["folderId"] = folderId.ToString(CultureInfo.InvariantCulture),
            ["x"] = x.ToString(CultureInfo.InvariantCulture),
            ["y"] = y.ToString(CultureInfo.InvariantCulture)
        });
    }
}
