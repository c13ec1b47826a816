using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Support;

namespace Galtaro.Api.Client.Serialization;

[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(SupportTicketDto))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<SupportTicketDto>))]
[JsonSerializable(typeof(CreateSupportTicketDto))]
[JsonSerializable(typeof(PromoteSupportTicketDto))]
[JsonSerializable(typeof(SupportTicketMessageDto))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<SupportTicketMessageDto>))]
[JsonSerializable(typeof(SendSupportMessageDto))]
[JsonSerializable(typeof(SupportAgentGroupDto))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<SupportAgentGroupDto>))]
[JsonSerializable(typeof(SupportChannelsDto))]
[JsonSerializable(typeof(SaveSupportChannelsDto))]
[JsonSerializable(typeof(SupportTargetCandidateDto))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<SupportTargetCandidateDto>))]
[JsonSerializable(typeof(SupportTicketStatusChangedDto))]
[JsonSerializable(typeof(SupportTicketReadDto))]
[JsonSerializable(typeof(SupportTicketActivityDto))]
[JsonSerializable(typeof(SupportTicketMessageAttachmentDto))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<SupportTicketMessageAttachmentDto>))]
[JsonSerializable(typeof(CreateBroadcastDto))]
[JsonSerializable(typeof(BroadcastDto))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<BroadcastDto>))]
public partial class SupportJsonContext : JsonSerializerContext {
}
