using System.Collections.Immutable;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Support;

namespace Galtaro.Api.Client.Serialization;

[JsonSerializable(typeof(SupportTicketDto))]
[JsonSerializable(typeof(ImmutableList<SupportTicketDto>))]
[JsonSerializable(typeof(CreateSupportTicketDto))]
[JsonSerializable(typeof(PromoteSupportTicketDto))]
[JsonSerializable(typeof(SupportTicketMessageDto))]
[JsonSerializable(typeof(ImmutableList<SupportTicketMessageDto>))]
[JsonSerializable(typeof(SendSupportMessageDto))]
[JsonSerializable(typeof(SupportAgentGroupDto))]
[JsonSerializable(typeof(ImmutableList<SupportAgentGroupDto>))]
[JsonSerializable(typeof(SupportChannelsDto))]
[JsonSerializable(typeof(SaveSupportChannelsDto))]
[JsonSerializable(typeof(SupportTargetCandidateDto))]
[JsonSerializable(typeof(ImmutableList<SupportTargetCandidateDto>))]
[JsonSerializable(typeof(SupportTicketStatusChangedDto))]
[JsonSerializable(typeof(SupportTicketReadDto))]
[JsonSerializable(typeof(SupportTicketActivityDto))]
[JsonSerializable(typeof(SupportTicketMessageAttachmentDto))]
[JsonSerializable(typeof(ImmutableList<SupportTicketMessageAttachmentDto>))]
[JsonSerializable(typeof(CreateBroadcastDto))]
[JsonSerializable(typeof(BroadcastDto))]
[JsonSerializable(typeof(ImmutableList<BroadcastDto>))]
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
public partial class SupportJsonContext : JsonSerializerContext;
