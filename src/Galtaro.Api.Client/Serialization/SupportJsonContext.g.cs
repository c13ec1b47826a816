#nullable enable annotations
#nullable disable warnings

#pragma warning disable CS0162, CS0219, CS1591, SYSLIB1223

namespace Galtaro.Api.Client.Serialization
{
    public partial class SupportJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.BroadcastDto>> Create_ImmutableListBroadcastDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.BroadcastDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.BroadcastDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.BroadcastDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = ImmutableListBroadcastDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateImmutableEnumerableInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.BroadcastDto>, global::Galtaro.Data.Dto.Support.BroadcastDto>(options, objectInfo, global::System.Collections.Immutable.ImmutableList.CreateRange);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private void ImmutableListBroadcastDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.BroadcastDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            foreach (global::Galtaro.Data.Dto.Support.BroadcastDto element in value)
            {
                BroadcastDtoSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>The JSON type information for <see cref="global::System.Collections.Immutable.ImmutableList{T}"/>.</summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportAgentGroupDto>> ImmutableListSupportAgentGroupDto => _ImmutableListSupportAgentGroupDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportAgentGroupDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportAgentGroupDto>));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportAgentGroupDto>> Create_ImmutableListSupportAgentGroupDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportAgentGroupDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportAgentGroupDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportAgentGroupDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = ImmutableListSupportAgentGroupDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateImmutableEnumerableInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportAgentGroupDto>, global::Galtaro.Data.Dto.Support.SupportAgentGroupDto>(options, objectInfo, global::System.Collections.Immutable.ImmutableList.CreateRange);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private void ImmutableListSupportAgentGroupDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportAgentGroupDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            foreach (global::Galtaro.Data.Dto.Support.SupportAgentGroupDto element in value)
            {
                SupportAgentGroupDtoSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>The JSON type information for <see cref="global::System.Collections.Immutable.ImmutableList{T}"/>.</summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto>> ImmutableListSupportTargetCandidateDto => _ImmutableListSupportTargetCandidateDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto>));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto>> Create_ImmutableListSupportTargetCandidateDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = ImmutableListSupportTargetCandidateDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateImmutableEnumerableInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto>, global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto>(options, objectInfo, global::System.Collections.Immutable.ImmutableList.CreateRange);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private void ImmutableListSupportTargetCandidateDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            foreach (global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto element in value)
            {
                SupportTargetCandidateDtoSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>The JSON type information for <see cref="global::System.Collections.Immutable.ImmutableList{T}"/>.</summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketDto>> ImmutableListSupportTicketDto => _ImmutableListSupportTicketDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketDto>));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketDto>> Create_ImmutableListSupportTicketDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = ImmutableListSupportTicketDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateImmutableEnumerableInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketDto>, global::Galtaro.Data.Dto.Support.SupportTicketDto>(options, objectInfo, global::System.Collections.Immutable.ImmutableList.CreateRange);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private void ImmutableListSupportTicketDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            foreach (global::Galtaro.Data.Dto.Support.SupportTicketDto element in value)
            {
                SupportTicketDtoSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>The JSON type information for <see cref="global::System.Collections.Immutable.ImmutableList{T}"/>.</summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto>> ImmutableListSupportTicketMessageAttachmentDto => _ImmutableListSupportTicketMessageAttachmentDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto>));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto>> Create_ImmutableListSupportTicketMessageAttachmentDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = ImmutableListSupportTicketMessageAttachmentDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateImmutableEnumerableInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto>, global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto>(options, objectInfo, global::System.Collections.Immutable.ImmutableList.CreateRange);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private void ImmutableListSupportTicketMessageAttachmentDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            foreach (global::Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto element in value)
            {
                SupportTicketMessageAttachmentDtoSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>The JSON type information for <see cref="global::System.Collections.Immutable.ImmutableList{T}"/>.</summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto>> ImmutableListSupportTicketMessageDto => _ImmutableListSupportTicketMessageDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto>));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto>> Create_ImmutableListSupportTicketMessageDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = ImmutableListSupportTicketMessageDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateImmutableEnumerableInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto>, global::Galtaro.Data.Dto.Support.SupportTicketMessageDto>(options, objectInfo, global::System.Collections.Immutable.ImmutableList.CreateRange);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private void ImmutableListSupportTicketMessageDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Support.SupportTicketMessageDto> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            foreach (global::Galtaro.Data.Dto.Support.SupportTicketMessageDto element in value)
            {
                SupportTicketMessageDtoSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>The JSON type information for <see cref="global::System.DateTimeOffset"/>.</summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset> DateTimeOffset => _DateTimeOffset ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset>)Options.GetTypeInfo(typeof(global::System.DateTimeOffset));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset> Create_DateTimeOffset(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTimeOffset>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTimeOffset>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateTimeOffsetConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>The JSON type information for <see cref="global::System.Nullable{T}"/> of <see cref="global::System.DateTimeOffset"/>.</summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset?> NullableDateTimeOffset => _NullableDateTimeOffset ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset?>)Options.GetTypeInfo(typeof(global::System.DateTimeOffset?));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset?> Create_NullableDateTimeOffset(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTimeOffset?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTimeOffset?> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.JsonConverter valueConverter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateTimeOffset>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTimeOffset?>(options, valueConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>The JSON type information for <see cref="global::Galtaro.Data.Dto.Support.BroadcastDto"/>.</summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Support.BroadcastDto> BroadcastDto => _BroadcastDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Support.BroadcastDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Support.BroadcastDto));
    }
}
#pragma warning restore CS0162, CS0219, CS1591, SYSLIB1223
