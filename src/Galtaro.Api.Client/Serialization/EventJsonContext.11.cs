using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Events.Search;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// AOT-Compatible JSON serialization context for Galtaro API
/// Handles all DTO types for client-server communication
/// </summary>
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
// Event Management
[JsonSerializable(typeof(EventInformationDto))]
[JsonSerializable(typeof(NewEventDto))]
[JsonSerializable(typeof(EventStatusUpdateDto))]
[JsonSerializable(typeof(PagedResult<EventInformationDto>))]
// Event Role Management
[JsonSerializable(typeof(List<EventRoleDto>))]
[JsonSerializable(typeof(EventRoleDto))]
[JsonSerializable(typeof(EventRecipientsRequestDto))]
[JsonSerializable(typeof(EventRecipientsResultDto))]
[JsonSerializable(typeof(EventRecipientSubjectDto))]	
// Event Priority Reference Data
[JsonSerializable(typeof(List<PriorityDto>))]
[JsonSerializable(typeof(PriorityDto))]
// Custom Fields
[JsonSerializable(typeof(CustomFieldLinkDto))]
[JsonSerializable(typeof(List<CustomFieldLinkDto>))]
[JsonSerializable(typeof(IReadOnlyList<CustomFieldLinkDto>))]
[JsonSerializable(typeof(CustomFieldDto))]
[JsonSerializable(typeof(CustomFieldValueDto))]
// Scheduler Adornments
[JsonSerializable(typeof(EventAdornmentEditDto))]
[JsonSerializable(typeof(List<EventAdornmentEditDto>))]
// Advanced Event Search
[JsonSerializable(typeof(AdvancedEventSearchRequestDto))]
[JsonSerializable(typeof(AdvancedSearchTokenDto))]
[JsonSerializable(typeof(AdvancedEventSearchResultDto))]
[JsonSerializable(typeof(AdvancedEventSearchRowDto))]
[JsonSerializable(typeof(AdvancedEntityAddressDto))]
public partial class EventJsonContext : JsonSerializerContext;
