using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Api.Client.Areas.Corkboard;

// The slice of the corkboard API an edit controller is going to depend on. Pulled
// out of the real area so the controllers can be exercised without talking to a
// server.
public interface ICorkboardApi
{
    Task<CorkboardDto> GetBoardAsync();
    Task<CorkboardCardDetailDto> GetCardAsync(int cardId);
    Task<CorkboardCardDto> CreateCardAsync(CorkboardCardSaveDto card);
    Task<CorkboardCardDto> UpdateCardAsync(int cardId, CorkboardCardSaveDto card);
    Task SaveLayoutAsync(List<CorkboardCardLayoutDto> layout);
    Task<CorkboardCardDto> SetDoneAsync(int cardId, bool done);
    Task DeleteCardAsync(int cardId);
    Task SendCardAsync(int cardId, int toEntityId);
    Task SetSharesAsync(int cardId, List<int> entityIds);
    Task<CorkboardNoteDto> AddNoteAsync(int cardId, string text);
    Task<CorkboardPinnedDto> GetPinnedAsync(string irl);
    Task<CorkboardBadgeDto> GetBadgeAsync();
    Task<List<CorkboardUserDto>> GetUsersAsync();
    Task<CorkboardFolderDto> CreateFolderAsync(CorkboardFolderDto folder);
    Task<CorkboardFolderDto> UpdateFolderAsync(int folderId, CorkboardFolderDto folder);
    Task DeleteFolderAsync(int folderId);
    Task<CorkboardPreferencesDto> SetPreferencesAsync(CorkboardPreferencesDto preferences);
    Task<CorkboardLinkDto> TieAsync(CorkboardLinkSaveDto link);
    Task<CorkboardLinkDto> RelabelLinkAsync(int linkId, string label);
    Task CutLinkAsync(int linkId);
    // A string from the card's pin to the other card's; the answer is the string.
    Task<CorkboardLinkDto> JoinStringAsync(int cardId, CorkboardStringRequestDto request);
    // The board's settings are its preferences: only the values given change.
    Task<CorkboardPreferencesDto> UpdateSettingsAsync(CorkboardSettingDto settings) => SetPreferencesAsync(new CorkboardPreferencesDto { ShowJokes = settings.ShowJokes });

    // Another user's board. The defaults return no arrivals and refuse the board
    // itself; the real client overrides them.
    Task<List<CorkboardCardDto>> GetArrivalCardsAsync(int entityId) => Task.FromResult(new List<CorkboardCardDto>());
    /// <summary>
    /// This throws at call time, not from a task the caller awaits later, because the exception is
    /// raised before any Task is returned.
    /// </summary>
    Task<CorkboardDto> GetBoardOfAsync(int entityId) => throw new NotSupportedException("Viewing another user's board needs the real API.");
    Task<CorkboardCardDetailDto> GetCardOfAsync(int entityId, int cardId) => throw new NotSupportedException("Viewing another user's board needs the real API.");

    // The morning summary and whether it is wanted. The defaults give nothing and
    // store nothing.
    Task<CorkboardMorningSummaryDto> TakeMorningSummaryAsync() => Task.FromResult<CorkboardMorningSummaryDto>(null);
    Task<CorkboardMorningSummaryPreferenceDto> GetMorningSummaryPreferenceAsync() => Task.FromResult(new CorkboardMorningSummaryPreferenceDto());
    Task SetMorningSummaryPreferenceAsync(CorkboardMorningSummaryPreferenceDto preference) => Task.CompletedTask;

    // The snoozed cards. Empty by default.
    Task<List<CorkboardCardDto>> GetSnoozedAsync() => Task.FromResult(new List<CorkboardCardDto>());

    // Puts a card away, until the given day when there is one.
    Task<CorkboardCardDto> SnoozeCardAsync(int cardId, DateTime? until) => throw new NotSupportedException("Snooze needs the Corkboard API.");

    // Brings back a card that was put away.
    Task<CorkboardCardDto> RestoreCardAsync(int cardId) => throw new NotSupportedException("Undo needs the Corkboard API.");
    /// <summary>
    /// Like restore, it has no working default and throws unless the real client overrides it.
    /// </summary>
    Task<CorkboardCardDto> RecallCardAsync(int cardId) => throw new NotSupportedException("Undo needs the Corkboard API.");

    // Only the real client ever stores a file.
    Task<CorkboardCardDto> CreatePhotoCardAsync(byte[] bytes, string fileName, string contentType, string caption, string irl, int folderId, int x, int y) => throw new NotSupportedException("Photo cards need the Corkboard API.");
}
