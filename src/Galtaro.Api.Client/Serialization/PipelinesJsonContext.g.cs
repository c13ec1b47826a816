#nullable disable annotations

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Runtime.CompilerServices;
    using global::System.Text;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Schema;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::System.Threading;
    using global::Galtaro.Data.Dto.Pipelines;

    public partial class PipelinesJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {

        /// <summary>
        /// Gets the JSON serialization metadata for a list of <see cref="OpportunityLinkDto"/> objects.
        /// </summary>
        public JsonTypeInfo<List<OpportunityLinkDto>> ListOpportunityLinkDto
        { 
            get => _ListOpportunityLinkDto ?? (_ListOpportunityLinkDto = (JsonTypeInfo<List<OpportunityLinkDto>>)Options.GetTypeInfo(typeof(List<OpportunityLinkDto>)))!; 
        }

        private JsonTypeInfo<List<OpportunityLinkDto>> Create_ListOpportunityLinkDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<OpportunityLinkDto>>(options, out JsonTypeInfo<List<OpportunityLinkDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<OpportunityLinkDto>> collectionInfo = new()
                {
                    ObjectCreator = () => new List<OpportunityLinkDto>(),
                    SerializeHandler = ListOpportunityLinkDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<OpportunityLinkDto>, OpportunityLinkDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListOpportunityLinkDtoSerializeHandler(Utf8JsonWriter writer, List<OpportunityLinkDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                OpportunityLinkDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Gets the JSON serialization metadata for a list of <see cref="OpportunityMoveOptionDto"/> objects.
        /// </summary>
        public JsonTypeInfo<List<OpportunityMoveOptionDto>> ListOpportunityMoveOptionDto
        { 
            get => _ListOpportunityMoveOptionDto ?? (_ListOpportunityMoveOptionDto = (JsonTypeInfo<List<OpportunityMoveOptionDto>>)Options.GetTypeInfo(typeof(List<OpportunityMoveOptionDto>)))!; 
        }

        private JsonTypeInfo<List<OpportunityMoveOptionDto>> Create_ListOpportunityMoveOptionDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<OpportunityMoveOptionDto>>(options, out JsonTypeInfo<List<OpportunityMoveOptionDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<OpportunityMoveOptionDto>> collectionInfo = new()
                {
                    ObjectCreator = () => new List<OpportunityMoveOptionDto>(),
                    SerializeHandler = ListOpportunityMoveOptionDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<OpportunityMoveOptionDto>, OpportunityMoveOptionDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListOpportunityMoveOptionDtoSerializeHandler(Utf8JsonWriter writer, List<OpportunityMoveOptionDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                OpportunityMoveOptionDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Gets the JSON serialization metadata for a list of <see cref="OpportunityStageHistoryDto"/> objects.
        /// </summary>
        public JsonTypeInfo<List<OpportunityStageHistoryDto>> ListOpportunityStageHistoryDto
        { 
            get => _ListOpportunityStageHistoryDto ?? (_ListOpportunityStageHistoryDto = (JsonTypeInfo<List<OpportunityStageHistoryDto>>)Options.GetTypeInfo(typeof(List<OpportunityStageHistoryDto>)))!; 
        }

        private JsonTypeInfo<List<OpportunityStageHistoryDto>> Create_ListOpportunityStageHistoryDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<OpportunityStageHistoryDto>>(options, out JsonTypeInfo<List<OpportunityStageHistoryDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<OpportunityStageHistoryDto>> collectionInfo = new()
                {
                    ObjectCreator = () => new List<OpportunityStageHistoryDto>(),
                    SerializeHandler = ListOpportunityStageHistoryDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<OpportunityStageHistoryDto>, OpportunityStageHistoryDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListOpportunityStageHistoryDtoSerializeHandler(Utf8JsonWriter writer, List<OpportunityStageHistoryDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                OpportunityStageHistoryDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Gets the JSON serialization metadata for a list of <see cref="PipelineConditionDto"/> objects.
        /// </summary>
        public JsonTypeInfo<List<PipelineConditionDto>> ListPipelineConditionDto
        { 
            get => _ListPipelineConditionDto ?? (_ListPipelineConditionDto = (JsonTypeInfo<List<PipelineConditionDto>>)Options.GetTypeInfo(typeof(List<PipelineConditionDto>)))!; 
        }

        private JsonTypeInfo<List<PipelineConditionDto>> Create_ListPipelineConditionDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<PipelineConditionDto>>(options, out JsonTypeInfo<List<PipelineConditionDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<PipelineConditionDto>> collectionInfo = new()
                {
                    ObjectCreator = () => new List<PipelineConditionDto>(),
                    SerializeHandler = ListPipelineConditionDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<PipelineConditionDto>, PipelineConditionDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListPipelineConditionDtoSerializeHandler(Utf8JsonWriter writer, List<PipelineConditionDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                PipelineConditionDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Gets the JSON serialization metadata for a list of <see cref="PipelineDto"/> objects.
        /// </summary>
        public JsonTypeInfo<List<PipelineDto>> ListPipelineDto
        { 
            get => _ListPipelineDto ?? (_ListPipelineDto = (JsonTypeInfo<List<PipelineDto>>)Options.GetTypeInfo(typeof(List<PipelineDto>)))!; 
        }

        private JsonTypeInfo<List<PipelineDto>> Create_ListPipelineDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<PipelineDto>>(options, out JsonTypeInfo<List<PipelineDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<PipelineDto>> collectionInfo = new()
                {
                    ObjectCreator = () => new List<PipelineDto>(),
                    SerializeHandler = ListPipelineDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<PipelineDto>, PipelineDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListPipelineDtoSerializeHandler(Utf8JsonWriter writer, List<PipelineDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                PipelineDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Gets the JSON serialization metadata for a list of <see cref="PipelineStageActionDto"/> objects.
        /// </summary>
        public JsonTypeInfo<List<PipelineStageActionDto>> ListPipelineStageActionDto
        { 
            get => _ListPipelineStageActionDto ?? (_ListPipelineStageActionDto = (JsonTypeInfo<List<PipelineStageActionDto>>)Options.GetTypeInfo(typeof(List<PipelineStageActionDto>)))!; 
        }

        private JsonTypeInfo<List<PipelineStageActionDto>> Create_ListPipelineStageActionDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<PipelineStageActionDto>>(options, out JsonTypeInfo<List<PipelineStageActionDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<PipelineStageActionDto>> collectionInfo = new()
                {
                    ObjectCreator = () => new List<PipelineStageActionDto>(),
                    SerializeHandler = ListPipelineStageActionDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<PipelineStageActionDto>, PipelineStageActionDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListPipelineStageActionDtoSerializeHandler(Utf8JsonWriter writer, List<PipelineStageActionDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                PipelineStageActionDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Gets the JSON serialization metadata for a list of <see cref="PipelineStageDto"/> objects.
        /// </summary>
        public JsonTypeInfo<List<PipelineStageDto>> ListPipelineStageDto
        { 
            get => _ListPipelineStageDto ?? (_ListPipelineStageDto = (JsonTypeInfo<List<PipelineStageDto>>)Options.GetTypeInfo(typeof(List<PipelineStageDto>)))!; 
        }

        private JsonTypeInfo<List<PipelineStageDto>> Create_ListPipelineStageDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<PipelineStageDto>>(options, out JsonTypeInfo<List<PipelineStageDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<PipelineStageDto>> collectionInfo = new()
                {
                    ObjectCreator = () => new List<PipelineStageDto>(),
                    SerializeHandler = ListPipelineStageDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<PipelineStageDto>, PipelineStageDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListPipelineStageDtoSerializeHandler(Utf8JsonWriter writer, List<PipelineStageDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                PipelineStageDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
}
}
