using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Events;

namespace Galtaro.Api.Client.Areas.Event
{
    /// <summary>
    ///     Provides client-side access to event management endpoints under the tenant-scoped <c>event</c> area.
    /// </summary>
    public class EventArea : GaltaroTenantAreaBase
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="EventArea" /> class.
        /// </summary>
        /// <param name="client">The authenticated web client used to send tenant-scoped requests.</param>
        public EventArea(IAuthenticatedWebClient client) : base(client, "event")
        {
        }

        /// <summary>
        ///     Retrieves message recipient contacts for the specified event request.
        /// </summary>
        /// <param name="request">The event-recipient filter criteria.</param>
        /// <returns>The event-recipient query result.</returns>
        public async Task<EventRecipientsResultDto> GetMessageRecipientsAsync(EventRecipientsRequestDto request)
        {
            // The filter travels in the request body, so this lookup is sent as a POST rather than
            // a GET.
            return await PostAsync<EventRecipientsResultDto>("recipients", request);
        }

        /// <summary>
        ///     Retrieves custom field links for the specified event.
        /// </summary>
        /// <param name="eventId">The event identifier.</param>
        /// <returns>The list of custom field links for the event.</returns>
        public async Task<IReadOnlyList<CustomFieldLinkDto>?> GetCustomFieldsAsync(int eventId)
        {
            // The route puts the event id before the segment, unlike the save and delete calls
            // below, which address the value on its own.
            return await GetAsync<IReadOnlyList<CustomFieldLinkDto>?>($"{eventId}/custom-fields");
        }

        /// <summary>
        ///     Saves (creates or updates) a custom field value for the specified event.
        /// </summary>
        /// <param name="dto">The custom field value to save.</param>
        public async Task SaveCustomFieldAsync(CustomFieldValueDto dto)
        {
            // One PUT serves both create and update, so the caller's DTO alone decides which
            // happens on the server.
            await PutAsync("custom-field", dto);
        }

        /// <summary>
        ///     Deletes a custom field value by its identifier.
        /// </summary>
        /// <param name="id">The custom field value to delete.</param>
        public async Task DeleteCustomFieldAsync(int id)
        {
            // The id here belongs to the custom field value, not to the event.
            await DeleteAsync($"custom-field/{id}");
        }

        /// <summary>
        /// Returns informational details about an existing event identified by the specified identifier.
        /// </summary>
        public async Task<EventInformationDto?> GetEventInformationAsync(int eventId)
        {
            // An empty id segment means the area root itself is addressed, the same path that save
            // and create use.
            return await GetAsync<EventInformationDto>($"{eventId}");
        }

        /// <summary>
        /// Returns a paginated list of events associated with the specified entity.
        /// </summary>
        public async Task<PagedResult<EventInformationDto>?> GetEventsForEntityAsync(int entityId, int page, int pageSize)
        {
            // Page and pageSize are sent as query parameters exactly as given, with no range check
            // in this client.
            var parameters = new Dictionary<string, object?>
            {
                ["page"] = page,
                ["pageSize"] = pageSize
            };

            // The entity id goes in the route, so the page values only narrow the listing for that
            // entity.
            return await GetAsync<PagedResult<EventInformationDto>>($"entity/{entityId}", parameters);
        }

        /// <summary>
        /// Saves the specified event information to the server and synchronizes the local object with the server state.
        /// </summary>
        public async Task<EventInformationDto?> SaveEventAsync(EventInformationDto eventInfo)
        {
            // An empty path means the area root; PUT here and POST in CreateNewEventAsync share
            // that route and differ only by verb.
            return await PutAsync<EventInformationDto>("",eventInfo);
        }

        /// <summary>
        ///     Creates an event for an entity that is not yet stored as an event. The newly
        ///     created event will be in the <c>Planning</c> status.
        /// </summary>
        /// <param name="newEvent">Details about the new event that should be created.</param>
        /// <returns>Information about the newly created event, or null if no new event was created.</returns>
        public async Task<EventInformationDto?> CreateNewEventAsync(NewEventDto newEvent)
        {
            // The result is nullable, so callers must handle the case where no event comes back.
            return await PostAsync<EventInformationDto>("", newEvent);
        }

        /// <summary>
        /// Unlocks the specified event, allowing changes to be made.
        /// </summary>
        public async Task<EventInformationDto?> UnlockEventAsync(int eventId)
        {
            // No body is sent; the event id in the route is the whole request.
            return await PutAsync<EventInformationDto>($"{eventId}/unlock");
        }

        /// <summary>
        /// Force-moves an event to the requested status without enforcing the normal state-machine rules and clears any locks.
        /// </summary>
        public async Task<EventInformationDto?> SetStatusAsync(int eventId, EventStatusUpdateDto dto)
        {
            // PATCH to the status segment is the path for a forced move, unlike the unlock and
            // save calls.
            return await PatchAsync<EventInformationDto>($"{eventId}/status", dto);
        }

        /// <summary>
        /// Deletes the specified Event
        /// </summary>
        public async Task DeleteEventAsync(int eventId)
        {
            // The event id alone forms the path, so this addresses the same route that
            // GetEventInformationAsync reads.
            await DeleteAsync($"{eventId}");
        }

        /// <summary>
        /// Retrieves a list of event roles.
        /// </summary>
        public async Task<List<EventRoleDto>?> GetEventRolesAsync()
        {
            // The interpolated string has no holes, so it is the fixed segment roles.
            return await GetAsync<List<EventRoleDto>>($"roles");
        }

        /// <summary>
        /// Retrieves a list of priorities asynchronously.
        /// </summary>
        public async Task<List<PriorityDto>?> GetPrioritiesAsync()
        {
            return await GetAsync<List<PriorityDto>>($"priorities");
        }
    }
}
