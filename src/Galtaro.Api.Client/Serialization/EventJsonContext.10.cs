using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Data.Dto.Events.Search;
using Galtaro.Data.Dto.Entities.Search;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated JSON type info for the event, custom field, scheduler and search DTOs.
/// </summary>
[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[JsonSerializable(typeof(EventInformationDto))]
[JsonSerializable(typeof(NewEventDto))]
[JsonSerializable(typeof(EventStatusUpdateDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PagedResult<Galtaro.Data.Dto.Events.EventInformationDto>))]
[JsonSerializable(typeof(List<EventRoleDto>))]
[JsonSerializable(typeof(EventRoleDto))]
[JsonSerializable(typeof(EventRecipientsRequestDto))]
[JsonSerializable(typeof(EventRecipientsResultDto))]
[JsonSerializable(typeof(EventRecipientSubjectDto))]
[JsonSerializable(typeof(List<PriorityDto>))]
[JsonSerializable(typeof(PriorityDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
[JsonSerializable(typeof(IReadOnlyList<Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
[JsonSerializable(typeof(CustomFieldDto))]
[JsonSerializable(typeof(CustomFieldValueDto))]
[JsonSerializable(typeof(EventAdornmentEditDto))]
[JsonSerializable(typeof(List<EventAdornmentEditDto>))]
[JsonSerializable(typeof(AdvancedEventSearchRequestDto))]
[JsonSerializable(typeof(AdvancedSearchTokenDto))]
[JsonSerializable(typeof(AdvancedEventSearchResultDto))]
[JsonSerializable(typeof(AdvancedEventSearchRowDto))]
[JsonSerializable(typeof(AdvancedEntityAddressDto))]
public partial class EventJsonContext : JsonSerializerContext { }
