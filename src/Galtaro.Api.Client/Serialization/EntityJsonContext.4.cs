/*
 * Builds System.Text.Json metadata for lists of four custom-field DTO types and writes those lists
 * as JSON arrays. Each Create_ method first tries TryGetTypeInfoForRuntimeCustomConverter. Only
 * when that fails does it build list metadata from an empty-list factory and a serialize handler.
 * Either way it marks this context as the originating resolver. Each handler writes the array
 * brackets and passes every element to the element type's own handler, so each element's JSON
 * shape is decided there. The public properties fetch metadata once from Options and keep it for
 * later reads.
 */
#pragma warning disable
namespace Galtaro.Api.Client.Serialization
{
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.CustomFields;
    using global::Galtaro.Data.Dto.Entities;
    
    public partial class EntityJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns metadata for List&lt;CustomFieldTemplateDto&gt;, taking it from the runtime
        /// custom converter lookup when that succeeds and building it here otherwise.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>> Create_ListCustomFieldTemplateDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A true result means the out value is already usable, so the list-building branch is
            // skipped and only OriginatingResolver is set on it.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>> jsonTypeInfo))
            {
                // ObjectCreator gives deserialization an empty list to fill. SerializeHandler
                // gives serialization a direct writer for the whole list.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>> collectionInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>(),
                    SerializeHandler = ListCustomFieldTemplateDtoSerializeHandler
                };
                // The second type argument names the element type, which lets the library find
                // element metadata when it reads each array item.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>, global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>(options, collectionInfo);
                // Only list metadata built in this branch is given default number handling;
                // metadata from the converter lookup keeps its own setting.
                jsonTypeInfo.NumberHandling = default;
            }
            // Set on both paths, so the returned metadata always reports this context as its
            // resolver, including metadata from the converter lookup.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes a list as a JSON array in index order: a list of three templates becomes "["
        /// followed by three element objects and then "]".
        /// </summary>
        private void ListCustomFieldTemplateDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto> value)
        {
            // The type pattern fails for null, so a null list takes the else branch instead of
            // throwing when Count is read.
            if (value is global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto> list)
            {
                // An empty list still writes both brackets, giving [] rather than null.
                writer.WriteStartArray();
                for (int i = 0; i < list.Count; ++i)
                {
                    // Element nulls are not checked here; CustomFieldTemplateDtoSerializeHandler
                    // receives each element as stored.
                    CustomFieldTemplateDtoSerializeHandler(writer, list[i]);
                }
                writer.WriteEndArray();
            }
            else
            {
                // A null list is written as the JSON literal null, which differs from the []
                // written for an empty list.
                writer.WriteNullValue();
            }
        }
        /// <summary>
        /// On first read, ??= asks Options for the metadata and casts it to the list type. Later
        /// reads return the stored instance without another lookup.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>> ListCustomListFieldValueDto => _ListCustomListFieldValueDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>));
        /// <summary>
        /// Builds List&lt;CustomListFieldValueDto&gt; metadata in the same way as the template
        /// list: the converter lookup first, then a locally built list with its own serialize
        /// handler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>> Create_ListCustomListFieldValueDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the lookup succeeds, ObjectCreator and SerializeHandler below are never set, so
            // neither local lambda nor handler is used for that metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>> collectionInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>(),
                    SerializeHandler = ListCustomListFieldValueDtoSerializeHandler
                };
                // Creates list metadata that pairs the ObjectCreator and SerializeHandler above
                // with CustomListFieldValueDto as the element type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>, global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            // Applied after both branches join, so metadata from the lookup and metadata built
            // here end in the same state.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes field values in list order. Each element goes through
        /// CustomListFieldValueDtoSerializeHandler between the array brackets.
        /// </summary>
        private void ListCustomListFieldValueDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto> value)
        {
            // Null fails this type test, which routes a missing list to WriteNullValue.
            if (value is global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto> list)
            {
                writer.WriteStartArray();
                for (int i = 0; i < list.Count; ++i)
                {
                    CustomListFieldValueDtoSerializeHandler(writer, list[i]);
                }
                writer.WriteEndArray();
            }
            else
            {
                // Null input produces null output, not an empty array.
                writer.WriteNullValue();
            }
        }
        /// <summary>
        /// Stores the first result from Options.GetTypeInfo and reuses it; the cast requires that
        /// result to be metadata for List&lt;EntityFilterRuleDto&gt;.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>> ListEntityFilterRuleDto => _ListEntityFilterRuleDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>));
        /// <summary>
        /// Gives List&lt;EntityFilterRuleDto&gt; the same two-path construction, ending with
        /// OriginatingResolver set to this context.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>> Create_ListEntityFilterRuleDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>> collectionInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>(),
                    SerializeHandler = ListEntityFilterRuleDtoSerializeHandler
                };
                // The element type argument must match the list's item type, EntityFilterRuleDto,
                // or the metadata would describe different items than the list holds.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>, global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes filter rules as an array: for two rules the output is "[", rule 0, rule 1, "]",
        /// with the rule contents decided by EntityFilterRuleDtoSerializeHandler.
        /// </summary>
        private void ListEntityFilterRuleDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto> value)
        {
            if (value is global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto> list)
            {
                writer.WriteStartArray();
                for (int i = 0; i < list.Count; ++i)
                {
                    // Items are read by index up to list.Count, so the list is walked in stored
                    // order without an enumerator.
                    EntityFilterRuleDtoSerializeHandler(writer, list[i]);
                }
                writer.WriteEndArray();
            }
            else
            {
                writer.WriteNullValue();
            }
        }
        /// <summary>
        /// Lazily cached metadata for List&lt;FilterAdminDto&gt;, read through Options on the first
        /// access only.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>> ListFilterAdminDto => _ListFilterAdminDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>));
        /// <summary>
        /// Builds List&lt;FilterAdminDto&gt; metadata, using the converter lookup result when there
        /// is one and a local list definition otherwise.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>> Create_ListFilterAdminDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>> collectionInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>(),
                    SerializeHandler = ListFilterAdminDtoSerializeHandler
                };
                // Ties the factory and handler to FilterAdminDto elements. Number handling is
                // reset on the next line only for metadata built here.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>, global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            // Like the other Create_ methods, this marks the returned metadata with this context
            // on both paths.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes each FilterAdminDto through FilterAdminDtoSerializeHandler between brackets, or
        /// writes null when the list is null.
        /// </summary>
        private void ListFilterAdminDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto> value)
        {
            if (value is global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto> list)
            {
                writer.WriteStartArray();
                for (int i = 0; i < list.Count; ++i)
                {
                    FilterAdminDtoSerializeHandler(writer, list[i]);
                }
                writer.WriteEndArray();
            }
            else
            {
                // Keeps the null list case distinct from the empty list case, which writes [].
                writer.WriteNullValue();
            }
        }
        /// <summary>
        /// Caches List&lt;AddressCandidateDto&gt; metadata on first read, using the same ??= lookup
        /// through Options as the other list properties.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.AddressCandidateDto>> ListAddressCandidateDto => _ListAddressCandidateDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.AddressCandidateDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.AddressCandidateDto>));
    }
}
#pragma warning restore
