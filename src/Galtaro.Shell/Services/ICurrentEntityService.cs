/*
 * Declares the shared state of the record being worked on. The busy flag, current entity, file-as
 * text and general info are exposed as state holders, and changes and navigation requests as
 * events. Screens ask for moves through the Request methods. The Pending ids have public setters.
 * NotifyBatteryPlansChanged and NotifyEventsChanged pair with the events of the same names.
 */
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Services;

/// <summary>The record (entity) the session is working on, and requests to move to another.</summary>
public interface ICurrentEntityService
{
    IState<bool> IsBusy { get; }

    IState<CurrentEntityDto> CurrentEntity { get; }

    IState<string> FileAs { get; }

    event EventHandler<CurrentEntityDto>? CurrentEntityChanged;

    event EventHandler? BatteryPlansChanged;

    void NotifyBatteryPlansChanged();

    event EventHandler? EventsChanged;

    void NotifyEventsChanged();

    event EventHandler<int>? GoToEntityRequested;

    void RequestGoToEntity(int entityId);

    int? PendingGoToOrderId { get; set; }

    int? PendingNewOrderId { get; set; }

    /// <summary>
    /// RequestGoToOrder and RequestGoToPet take the owning entity id along with the order or pet
    /// id. RequestOpenEvent and RequestOpenConversation take only their own id.
    /// </summary>
    void RequestGoToOrder(int entityId, int orderId);

    int? PendingGoToPetId { get; set; }

    void RequestGoToPet(int entityId, int petId);

    void RequestOpenEvent(int eventId);

    void RequestOpenConversation(int conversationId);

    ValueTask SetCurrentEntityAsync(int entityId, CancellationToken ct = default);

    EntityGeneralInfoDto? CurrentGeneralInfo { get; }

    event EventHandler<EntityGeneralInfoDto?>? GeneralInfoChanged;

    IState<EntityGeneralInfoDto> GeneralInfo { get; }

    ValueTask RefreshGeneralInfoAsync(int entityId, CancellationToken ct = default);

    ValueTask UpdateCompanyDtosAsync(IReadOnlyList<EntityCompanyDto> companies, CancellationToken ct = default);

    ValueTask UpdateEntityTagDtosAsync(IReadOnlyList<EntityTagEntityDto> entityTags, CancellationToken ct = default);

    ValueTask UpdateEntityActiveAsync(bool isActive, CancellationToken ct = default);

    ValueTask UpdatePopupNoteAsync(string popupNote, CancellationToken ct = default);
}
