using System.Collections.Immutable;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.MessageTemplates;

namespace Galtaro.Api.Client.Serialization;

[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[JsonSerializable(typeof(ImmutableList<MessageTemplateProviderDto>))]
[JsonSerializable(typeof(MessageTemplateProviderDto))]
[JsonSerializable(typeof(ImmutableList<MessageTemplateDto>))]
[JsonSerializable(typeof(MessageTemplateDto))]
[JsonSerializable(typeof(MessageTemplateSummaryDto))]
[JsonSerializable(typeof(ImmutableList<MessageTemplateSummaryDto>))]
[JsonSerializable(typeof(MessageTemplateFieldDto))]
[JsonSerializable(typeof(List<MessageTemplateFieldDto>))]
[JsonSerializable(typeof(MessageTemplateFieldType))]
[JsonSerializable(typeof(ProviderKey))]
[JsonSerializable(typeof(MessageTemplateImageDto))]
public partial class MessageTemplateJsonContext : JsonSerializerContext;
