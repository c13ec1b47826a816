using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Events.Search;

namespace Galtaro.Api.Client.Serialization;

[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[JsonSerializable(typeof(EventInformationDto))]
[JsonSerializable(typeof(NewEventDto))]
[JsonSerializable(typeof(EventStatusUpdateDto))]
[JsonSerializable(typeof(PagedResult<EventInformationDto>))]
[JsonSerializable(typeof(List<EventRoleDto>))]
[JsonSerializable(typeof(EventRoleDto))]
[JsonSerializable(typeof(EventRecipientsRequestDto))]
[JsonSerializable(typeof(EventRecipientsResultDto))]
[JsonSerializable(typeof(EventRecipientSubjectDto))]
[JsonSerializable(typeof(List<PriorityDto>))]
[JsonSerializable(typeof(PriorityDto))]
[JsonSerializable(typeof(CustomFieldLinkDto))]
[JsonSerializable(typeof(List<CustomFieldLinkDto>))]
[JsonSerializable(typeof(IReadOnlyList<CustomFieldLinkDto>))]
[JsonSerializable(typeof(CustomFieldDto))]
[JsonSerializable(typeof(CustomFieldValueDto))]
[JsonSerializable(typeof(EventAdornmentEditDto))]
[JsonSerializable(typeof(List<EventAdornmentEditDto>))]
[JsonSerializable(typeof(AdvancedEventSearchRequestDto))]
[JsonSerializable(typeof(AdvancedSearchTokenDto))]
[JsonSerializable(typeof(AdvancedEventSearchResultDto))]
[JsonSerializable(typeof(AdvancedEventSearchRowDto))]
[JsonSerializable(typeof(AdvancedEntityAddressDto))]
public partial class EventJsonContext : JsonSerializerContext
{
}
