/*
 * Supplies System.Text.Json serialization metadata for the action-queue DTOs, their lists, paged
 * results and enums, and for the primitive, query and collection types those DTOs contain. Each
 * public property fetches its JsonTypeInfo from the context's Options on first read and keeps it
 * in a matching private field, so later reads skip the lookup. Private Create_ methods build that
 * metadata. Each one first takes whatever TryGetTypeInfoForRuntimeCustomConverter returns,
 * otherwise assembles value, dictionary or list metadata through JsonMetadataServices, and then
 * records this context as the originating resolver. The UnsafeAccessor externs allow direct calls
 * to named property setters on ActionQueueChangedPayload, QueryField and QueryParameter.
 */
#pragma warning disable CS8669
#nullable disable annotations
#nullable disable warnings

using System.Collections.Generic;
using System.Collections.Immutable;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Runtime.CompilerServices;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto;

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Generated System.Text.Json source-generation context for the action queue DTOs:
    /// summaries, items, paged results, dashboard, claim records, actions and change payloads.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueSummaryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueSummaryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueColumnDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueActionSummaryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueFactDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueFactDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(PagedResult<ActionQueueItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueInvokeRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueInvokeResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueDashboardDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueDashboardRowDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueUserCountDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueOutcomeCountDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueClaimDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(PagedResult<ActionQueueClaimDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueReassignRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueActionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueOutcomeDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueSubscriptionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueActionDescriptorDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueActionDescriptorDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueQueryInfoDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueQueryInfoDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueChangedPayload))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueItemTypeEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueDistributionModeEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueEffectEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueItemStatusEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(ActionQueueClientBehaviorEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.Dictionary<string, string>))]
    public partial class ActionQueuesJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        // Lazily filled caches, one per public metadata property of the same name minus the
        // underscore. Each starts null and is assigned on the first read of its property.
        // Afterwards the property returns the stored instance without asking Options again.
        private JsonTypeInfo<bool> _Boolean;
        private JsonTypeInfo<decimal> _Decimal;
        private JsonTypeInfo<Dictionary<string, string>> _DictionaryStringString;
        private JsonTypeInfo<IReadOnlyList<string>> _IReadOnlyListString;
        private JsonTypeInfo<List<ActionQueueActionDescriptorDto>> _ListActionQueueActionDescriptorDto;
        private JsonTypeInfo<List<ActionQueueActionDto>> _ListActionQueueActionDto;
        private JsonTypeInfo<List<ActionQueueActionSummaryDto>> _ListActionQueueActionSummaryDto;
        private JsonTypeInfo<List<ActionQueueColumnDto>> _ListActionQueueColumnDto;
        private JsonTypeInfo<List<ActionQueueDashboardRowDto>> _ListActionQueueDashboardRowDto;
        private JsonTypeInfo<List<ActionQueueDto>> _ListActionQueueDto;
        private JsonTypeInfo<List<ActionQueueFactDto>> _ListActionQueueFactDto;
        private JsonTypeInfo<List<ActionQueueItemDto>> _ListActionQueueItemDto;
        private JsonTypeInfo<List<ActionQueueItemTypeEnum>> _ListActionQueueItemTypeEnum;
        private JsonTypeInfo<List<ActionQueueOutcomeCountDto>> _ListActionQueueOutcomeCountDto;
        private JsonTypeInfo<List<ActionQueueOutcomeDto>> _ListActionQueueOutcomeDto;
        private JsonTypeInfo<List<ActionQueueQueryInfoDto>> _ListActionQueueQueryInfoDto;
        private JsonTypeInfo<List<ActionQueueSubscriptionDto>> _ListActionQueueSubscriptionDto;
        private JsonTypeInfo<List<ActionQueueSummaryDto>> _ListActionQueueSummaryDto;
        private JsonTypeInfo<List<ActionQueueUserCountDto>> _ListActionQueueUserCountDto;
        private JsonTypeInfo<List<QueryField>> _ListQueryField;
        private JsonTypeInfo<List<QueryParameter>> _ListQueryParameter;
        private JsonTypeInfo<List<string>> _ListString;
        private JsonTypeInfo<ImmutableList<ActionQueueClaimDto>> _ImmutableListActionQueueClaimDto;
        private JsonTypeInfo<ImmutableList<ActionQueueItemDto>> _ImmutableListActionQueueItemDto;
        private JsonTypeInfo<global::System.DateTime> _DateTime;
        private JsonTypeInfo<global::System.DateTime?> _NullableDateTime;
        private JsonTypeInfo<ActionQueueActionDescriptorDto> _ActionQueueActionDescriptorDto;
        private JsonTypeInfo<ActionQueueActionDto> _ActionQueueActionDto;
        private JsonTypeInfo<ActionQueueActionSummaryDto> _ActionQueueActionSummaryDto;
        private JsonTypeInfo<ActionQueueChangedPayload> _ActionQueueChangedPayload;
        private JsonTypeInfo<ActionQueueClaimDto> _ActionQueueClaimDto;
        private JsonTypeInfo<ActionQueueClientBehaviorEnum> _ActionQueueClientBehaviorEnum;
        private JsonTypeInfo<ActionQueueColumnDto> _ActionQueueColumnDto;
        private JsonTypeInfo<ActionQueueDashboardDto> _ActionQueueDashboardDto;
        private JsonTypeInfo<ActionQueueDashboardRowDto> _ActionQueueDashboardRowDto;
        private JsonTypeInfo<ActionQueueDistributionModeEnum> _ActionQueueDistributionModeEnum;
        private JsonTypeInfo<ActionQueueDto> _ActionQueueDto;
        private JsonTypeInfo<ActionQueueEffectEnum> _ActionQueueEffectEnum;
        private JsonTypeInfo<ActionQueueFactDto> _ActionQueueFactDto;
        private JsonTypeInfo<ActionQueueInvokeRequestDto> _ActionQueueInvokeRequestDto;
        private JsonTypeInfo<ActionQueueInvokeResultDto> _ActionQueueInvokeResultDto;
        private JsonTypeInfo<ActionQueueItemDto> _ActionQueueItemDto;
        private JsonTypeInfo<ActionQueueItemStatusEnum> _ActionQueueItemStatusEnum;
        private JsonTypeInfo<ActionQueueItemTypeEnum> _ActionQueueItemTypeEnum;
        private JsonTypeInfo<ActionQueueOutcomeCountDto> _ActionQueueOutcomeCountDto;
        private JsonTypeInfo<ActionQueueOutcomeDto> _ActionQueueOutcomeDto;
        private JsonTypeInfo<ActionQueueQueryInfoDto> _ActionQueueQueryInfoDto;
        private JsonTypeInfo<ActionQueueReassignRequestDto> _ActionQueueReassignRequestDto;
        private JsonTypeInfo<ActionQueueSubscriptionDto> _ActionQueueSubscriptionDto;
        private JsonTypeInfo<ActionQueueSummaryDto> _ActionQueueSummaryDto;
        private JsonTypeInfo<ActionQueueUserCountDto> _ActionQueueUserCountDto;
        private JsonTypeInfo<PagedResult<ActionQueueClaimDto>> _PagedResultActionQueueClaimDto;
        private JsonTypeInfo<PagedResult<ActionQueueItemDto>> _PagedResultActionQueueItemDto;
        private JsonTypeInfo<FieldDataType> _FieldDataType;
        private JsonTypeInfo<QueryField> _QueryField;
        private JsonTypeInfo<QueryFieldLink> _QueryFieldLink;
        private JsonTypeInfo<QueryParameter> _QueryParameter;
        private JsonTypeInfo<int> _Int32;
        private JsonTypeInfo<int?> _NullableInt32;
        private JsonTypeInfo<string> _String;

        // Selects instance members of any accessibility, public or non-public, and leaves static
        // members out.
        private const BindingFlags InstanceMemberBindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        #region UnsafeAccessors
        #pragma warning disable

        // Each UnsafeAccessor extern is bound by the runtime to the member whose name is given in
        // Name, on the type of the first parameter. Calling it invokes that setter directly,
        // whatever its accessibility, without reflection. The value parameter must match the
        // property type exactly. If no matching member exists, the call fails with a
        // MissingMethodException.
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_QueueId")]
        static extern void __set_ActionQueueChangedPayload_QueueId(ActionQueueChangedPayload obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] int value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_SourceId")]
        static extern void __set_ActionQueueChangedPayload_SourceId(ActionQueueChangedPayload obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] int value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Effect")]
        static extern void __set_ActionQueueChangedPayload_Effect(ActionQueueChangedPayload obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] ActionQueueEffectEnum value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_UserId")]
        static extern void __set_ActionQueueChangedPayload_UserId(ActionQueueChangedPayload obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] int value);

        // The Name string here is also used for QueryParameter below. The two bindings do not
        // clash because the target type comes from the obj parameter, QueryField here and
        // QueryParameter there.
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Name")]
        static extern void __set_QueryField_Name(QueryField obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] string value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Label")]
        static extern void __set_QueryField_Label(QueryField obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] string value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_DataType")]
        static extern void __set_QueryField_DataType(QueryField obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] FieldDataType value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Nullable")]
        static extern void __set_QueryField_Nullable(QueryField obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] bool value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_SourcePath")]
        static extern void __set_QueryField_SourcePath(QueryField obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] string value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Link")]
        static extern void __set_QueryField_Link(QueryField obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] QueryFieldLink value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Name")]
        static extern void __set_QueryParameter_Name(QueryParameter obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] string value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Label")]
        static extern void __set_QueryParameter_Label(QueryParameter obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] string value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_DataType")]
        static extern void __set_QueryParameter_DataType(QueryParameter obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] FieldDataType value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_IsMultiple")]
        static extern void __set_QueryParameter_IsMultiple(QueryParameter obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] bool value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_DefaultValue")]
        static extern void __set_QueryParameter_DefaultValue(QueryParameter obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] string value);

        // The parameter type must stay IReadOnlyList<string> for as long as the Options property
        // on QueryParameter is declared with that type. If the two drift apart, binding fails at
        // the first call.
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Options")]
        static extern void __set_QueryParameter_Options(QueryParameter obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] System.Collections.Generic.IReadOnlyList<string> value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_HasQueryOptions")]
        static extern void __set_QueryParameter_HasQueryOptions(QueryParameter obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] bool value);

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Required")]
        static extern void __set_QueryParameter_Required(QueryParameter obj, [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Used by generated code.")] bool value);

        #pragma warning restore
        #endregion

        /// <inheritdoc/>
        public JsonTypeInfo<bool> Boolean
        {
            // On the first read, the null field makes ?? fall through to Options.GetTypeInfo, and
            // the result is cast to the generic form and stored. Two threads reading at the same
            // time may both perform the lookup, and the last assignment to the field is the one
            // kept.
            get => _Boolean ?? (_Boolean = (JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool)));
        }

        // Builds the bool metadata handed back to the resolver.
        private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options)
        {
            // When this returns true, its jsonTypeInfo is used unchanged and the built-in
            // converter below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out JsonTypeInfo<bool> jsonTypeInfo))
            {
                // Value metadata has no properties or elements. Reading and writing are delegated
                // entirely to the given converter.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, JsonMetadataServices.BooleanConverter);
            }

            // Set on both branches, so the metadata reports this context as its source whichever
            // path produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <inheritdoc/>
        public JsonTypeInfo<decimal> Decimal
        {
            // Uses the same cache-on-first-read pattern as Boolean, applied to decimal.
            get => _Decimal ?? (_Decimal = (JsonTypeInfo<decimal>)Options.GetTypeInfo(typeof(decimal)));
        }

        // Follows the same steps as Create_Boolean, but the fallback uses the decimal converter.
        private JsonTypeInfo<decimal> Create_Decimal(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<decimal>(options, out JsonTypeInfo<decimal> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<decimal>(options, JsonMetadataServices.DecimalConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <inheritdoc/>
        public JsonTypeInfo<System.Collections.Generic.Dictionary<string, string>> DictionaryStringString
        {
            // Caches the dictionary metadata on first read, in the same way as the other
            // properties.
            get => _DictionaryStringString ?? (_DictionaryStringString = (JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, string>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.Dictionary<string, string>)));
        }

        // Produces object-shaped metadata for a string-to-string dictionary. Deserialization
        // starts from an empty dictionary and adds one entry per JSON property. Serialization goes
        // through the handler passed in objectInfo.
        private JsonTypeInfo<System.Collections.Generic.Dictionary<string, string>> Create_DictionaryStringString(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.Dictionary<string, string>>(options, out JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, string>> jsonTypeInfo))
            {
                // Only filled in when no custom converter was found. A custom converter's metadata
                // is returned without these values.
                var objectInfo = new JsonCollectionInfoValues<global::System.Collections.Generic.Dictionary<string, string>>()
                {
                    // Supplies a fresh, empty Dictionary for the deserializer to populate.
                    ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<string, string>(),
                    SerializeHandler = DictionaryStringStringSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The two trailing type arguments give the key and value types. Both are string,
                // so each JSON property name becomes a key and each property value becomes a
                // value.
                jsonTypeInfo = JsonMetadataServices.CreateDictionaryInfo<global::System.Collections.Generic.Dictionary<string, string>, string, string>(options, objectInfo);
                // Null means this type sets no number handling of its own, so the setting on the
                // options applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // Tags the result with this context, so both the custom-converter path and the built
            // metadata look the same to callers.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Writes the dictionary straight to the writer as one JSON object, without going through a
        // converter.
        private void DictionaryStringStringSerializeHandler(Utf8JsonWriter writer, System.Collections.Generic.Dictionary<string, string> value)
        {
            // A null dictionary becomes the JSON literal null rather than an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Entries are written in the dictionary's enumeration order. Keys are written exactly
            // as stored. The camelCase property policy applies to declared properties, not
            // dictionary keys, so a key "QueueName" stays "QueueName".
            foreach (global::System.Collections.Generic.KeyValuePair<string, string> entry in value)
            {
                // A null value is written as a JSON null. For example, {"a":"x","b":null} in
                // memory gives {"a":"x","b":null}.
                writer.WriteString(entry.Key, entry.Value);
            }

            writer.WriteEndObject();
        }

        /// <inheritdoc/>
        public JsonTypeInfo<System.Collections.Generic.IReadOnlyList<string>> IReadOnlyListString
        {
            // Caches the read-only string list metadata on first read, following the same pattern.
            get => _IReadOnlyListString ?? (_IReadOnlyListString = (JsonTypeInfo<System.Collections.Generic.IReadOnlyList<string>>)Options.GetTypeInfo(typeof(System.Collections.Generic.IReadOnlyList<string>)));
        }

        // Produces array-shaped metadata for the IReadOnlyList<string> properties, such as
        // QueryParameter.Options.
        private JsonTypeInfo<System.Collections.Generic.IReadOnlyList<string>> Create_IReadOnlyListString(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<System.Collections.Generic.IReadOnlyList<string>>(options, out JsonTypeInfo<System.Collections.Generic.IReadOnlyList<string>> jsonTypeInfo))
            {
                // Left null because an interface cannot be constructed directly. Creating the
                // instance during deserialization is left to the library's collection handling.
                var objectInfo = new JsonCollectionInfoValues<System.Collections.Generic.IReadOnlyList<string>>()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListStringSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // CreateIEnumerableInfo treats the type as a sequence of string elements and
                // serializes it as a JSON array.
                jsonTypeInfo = JsonMetadataServices.CreateIEnumerableInfo<System.Collections.Generic.IReadOnlyList<string>, string>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Writes the list as a JSON array, without going through a converter.
        private void IReadOnlyListStringSerializeHandler(Utf8JsonWriter writer, System.Collections.Generic.IReadOnlyList<string> value)
        {
            // A null list becomes the JSON literal null, which is different from an empty array
            // [].
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // Elements are written in list order. A null element is written as null, so ["a",
            // null] stays ["a",null].
            foreach (string element in value)
            {
                writer.WriteStringValue(element);
            }

            writer.WriteEndArray();
        }

        /// <inheritdoc/>
        public JsonTypeInfo<System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueActionDescriptorDto>> ListActionQueueActionDescriptorDto
        {
            // Caches the metadata for the list of action descriptors on first read, resolving it
            // through Options in the same way as the other properties.
            get => _ListActionQueueActionDescriptorDto ?? (_ListActionQueueActionDescriptorDto = (JsonTypeInfo<global::System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueActionDescriptorDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<Galtaro.Data.Dto.ActionQueues.ActionQueueActionDescriptorDto>)));
        }
    }
}
