/*
 * Maps one event to at most one scheduler appointment. The appointment is yielded only when the
 * event is linked to at least one of the requested resource ids. It carries every matching
 * resource id, so a caller gets one appointment covering several resources, not one appointment
 * per resource.
 */
using Galtaro.Data.Dto.Events;

namespace Galtaro.Data.Dto.Scheduler.Extensions
{
    public static class SchedulerAppointmentExtensions
    {
        public static IEnumerable<SchedulerAppointmentDto> ToSchedulerDtos(
            this EventInformationDto dto,
            IReadOnlyCollection<int> requestedResourceIds)
        {
            // Because this is an iterator, these checks run on first enumeration, not when the
            // method is called.
            ArgumentNullException.ThrowIfNull(dto);
            ArgumentNullException.ThrowIfNull(requestedResourceIds);

            // Keeps only entity ids found in requestedResourceIds, without duplicates; for
            // example, entities 5, 5 and 9 with request {5, 7} give [5].
            var allResourceIds = dto.EventEntities == null
                ? Array.Empty<int>()
                : dto.EventEntities
                    .Where(ee => ee.Entity?.Id is { } id && requestedResourceIds.Contains(id))
                    .Select(ee => ee.Entity.Id)
                    .Distinct()
                    .ToArray();

            // With no matching resource, the event yields nothing.
            if (allResourceIds.Length == 0)
            {
                yield break;
            }

            // Both times at midnight mark the appointment as all-day, even when the dates differ,
            // e.g. 00:00 one day to 00:00 the next.
            var isAllDay = dto.StartTime == TimeOnly.MinValue && dto.EndTime == TimeOnly.MinValue;
            // A blank event name falls back to the event type's name.
            var subject = string.IsNullOrWhiteSpace(dto.EventName) ? dto.EventType.Name : dto.EventName;
            // Roles list every entity with a positive id, not just the requested resources. The
            // display name prefers FileAs over Name, and a missing role gives an empty RoleName.
            var roles = dto.EventEntities == null
                ? []
                : dto.EventEntities
                    .Where(ee => ee.Entity is { Id: > 0 })
                    .Select(ee => new SchedulerAppointmentRoleDto
                    {
                        RoleName = ee.EventRole?.Name ?? string.Empty,
                        EntityName = string.IsNullOrWhiteSpace(ee.Entity.FileAs)
                            ? ee.Entity.Name
                            : ee.Entity.FileAs,
                        EntityId = ee.Entity.Id
                    })
                    .ToList();

            // Start and end each combine a date with its time of day; Location is left null here.
            yield return new SchedulerAppointmentDto
            {
                Id = dto.EventId,
                Subject = subject,
                StartTime = dto.StartDate.ToDateTime(dto.StartTime),
                EndTime = dto.EndDate.ToDateTime(dto.EndTime),
                IsAllDay = isAllDay,
                Description = dto.Notes,
                InternalMemo = dto.Memo,
                Roles = roles,
                Location = null,
                ResourceIds = allResourceIds,
                EventTypeName = dto.EventType.Name,
                EventTypeId = dto.EventType.Id,
                EventCategoryId = dto.EventType.Category?.Id,
                BarColor = dto.EventType.BarColor,
                BackColor = dto.EventType.BackColor,
                IsComplete = dto.IsComplete,
                IsCancelled = dto.IsCancelled,
                IsConfirmed = dto.IsConfirmed,
                IsTentative = dto.IsTentative,
                IsLocked = dto.IsLocked,
            };
        }
    }
}
