/*
 * Declares a System.Text.Json serializer context for the support DTOs: tickets, ticket creation
 * and promotion, messages and their attachments, agent groups, channel settings, target
 * candidates, status-change and read events, activity, and broadcasts. Some of these are also
 * registered as an ImmutableList. Each JsonSerializable attribute tells the System.Text.Json
 * source generator to build serialization metadata for that exact type at compile time. Callers
 * can then hand this context to JsonSerializer instead of relying on reflection. A type or list
 * shape that is not listed has no metadata in this context and cannot be serialized through it, so
 * a new support DTO or collection needs its own attribute.
 */
namespace Galtaro.Api.Client.Serialization
{
    // These options apply to every listed type. CamelCase writes a property such as TicketId as
    // ticketId, and WriteIndented false emits compact JSON with no whitespace. Default mode
    // produces both metadata and fast-path serialization logic. Changing the naming policy renames
    // every JSON property, so any peer that expects camelCase names would stop matching.
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptions(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.SupportTicketDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.CreateSupportTicketDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.PromoteSupportTicketDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.SupportTicketMessageDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.SendSupportMessageDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.SupportAgentGroupDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportAgentGroupDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.SupportChannelsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.SaveSupportChannelsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.SupportTicketStatusChangedDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.SupportTicketReadDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.SupportTicketActivityDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.CreateBroadcastDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Support.BroadcastDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.BroadcastDto>))]
    public partial class SupportJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
