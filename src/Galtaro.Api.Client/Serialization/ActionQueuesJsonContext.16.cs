/*
 * Supplies System.Text.Json metadata and a direct writer for paged results of action queue DTOs,
 * so members are described up front rather than discovered by reflection at run time. For the
 * claim variant of PagedResult, one method builds six property descriptors, another writes the
 * object straight to a Utf8JsonWriter, and a third lists the four constructor parameters used when
 * reading. For the item variant, a property caches the type info it gets from Options, and a
 * factory builds that info from an object description unless a converter registered at run time
 * takes over. The property and parameter methods are passed to the metadata services as callbacks
 * and only run when a type info is built.
 */
namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Immutable;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.ActionQueues;

    public partial class ActionQueuesJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds one descriptor per public property, in the fixed order Items, Page, PageSize,
        /// TotalCount, GrandTotal, GrandBalance. Each getter casts the boxed object and reads the
        /// property directly. Each setter goes through the
        /// __GenericAccessors_PagedResultActionQueueClaimDto_0 helper instead of assigning the
        /// property. The same options instance is handed to every CreatePropertyInfo call, so every
        /// property resolves its converter against the same settings.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PagedResultActionQueueClaimDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length must match the number of infoN blocks below, and slot i holds the
            // descriptor built from infoN.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];

            // JsonPropertyName is null, so the JSON name comes from PropertyName after the
            // options' naming policy is applied. The writer further down emits PropName_items for
            // this property, and the two names must agree or writing and reading will use
            // different keys.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>>
            {
                // Converter is null, so the options pick the converter for ImmutableList.
                // IgnoreCondition default means the property is never skipped by this descriptor.
                // AttributeProviderFactory finds the property by name and exact type only when
                // attributes are asked for.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)obj).Items,
                Setter = static (obj, value) => __GenericAccessors_PagedResultActionQueueClaimDto_0<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>.__set_PagedResultActionQueueClaimDto_Items((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Items",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Combines the descriptor with the options to produce the runtime JsonPropertyInfo
            // stored in slot 0.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Marks Items as non-nullable in both directions, so when the options enforce nullable
            // annotations, writing a null list or reading a JSON null into it fails. The int and
            // decimal properties need no such flag because value types cannot hold null.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Page has default number handling, so it is read and written as a plain JSON number.
            // A quoted string such as "2" is not accepted unless the options allow it.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)obj).Page,
                Setter = static (obj, value) => __GenericAccessors_PagedResultActionQueueClaimDto_0<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>.__set_PagedResultActionQueueClaimDto_Page((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Page",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>).GetProperty("Page", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Stored in slot 1, directly after Items, which keeps the same order the writer uses.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // PageSize follows the same pattern as Page: an int property with no custom converter
            // and no rename.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)obj).PageSize,
                Setter = static (obj, value) => __GenericAccessors_PagedResultActionQueueClaimDto_0<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>.__set_PagedResultActionQueueClaimDto_PageSize((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PageSize",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Stored in slot 2.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // TotalCount is the last of the four values that the constructor parameter list also
            // names.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)obj).TotalCount,
                Setter = static (obj, value) => __GenericAccessors_PagedResultActionQueueClaimDto_0<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>.__set_PagedResultActionQueueClaimDto_TotalCount((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "TotalCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>).GetProperty("TotalCount", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Stored in slot 3.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            // GrandTotal is not among the constructor parameters. When reading, the object is
            // first built from Items, Page, PageSize and TotalCount, and this value is then
            // assigned through the setter.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)obj).GrandTotal,
                Setter = static (obj, value) => __GenericAccessors_PagedResultActionQueueClaimDto_0<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>.__set_PagedResultActionQueueClaimDto_GrandTotal((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "GrandTotal",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>).GetProperty("GrandTotal", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Stored in slot 4.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            // GrandBalance is handled like GrandTotal: it is set after construction, not passed to
            // the constructor.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)obj).GrandBalance,
                Setter = static (obj, value) => __GenericAccessors_PagedResultActionQueueClaimDto_0<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>.__set_PagedResultActionQueueClaimDto_GrandBalance((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "GrandBalance",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>).GetProperty("GrandBalance", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 5 is the last one, so every entry of the six-element array is filled before it
            // is returned.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            // Returns the descriptors in declaration order, which is the order the metadata-based
            // path uses when writing.
            return properties;
        }

        /// <summary>
        /// Writes a PagedResult of claims without looking up per-property metadata. The keys and
        /// the order of values here must stay in step with the descriptors above.
        /// </summary>
        private void PagedResultActionQueueClaimDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>? value)
        {
            // A null value, whether it is the root or nested, is written as the JSON literal null
            // rather than an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Keeps a local reference to the value, so each property below is read from that same
            // reference.
            var __PagedResultActionQueueClaimDto_current = value;

            // Emits only the key. The list handler called next must write exactly one JSON value
            // for it.
            writer.WritePropertyName(PropName_items);
            // Delegates the list, including its elements, to
            // ImmutableListActionQueueClaimDtoSerializeHandler.
            ImmutableListActionQueueClaimDtoSerializeHandler(writer, __PagedResultActionQueueClaimDto_current.Items);

            // Each number is written unquoted under its key. For example, Page 3 and PageSize 25
            // produce "…": 3 and "…": 25, with the names taken from the PropName fields.
            writer.WriteNumber(PropName_page, __PagedResultActionQueueClaimDto_current.Page);
            writer.WriteNumber(PropName_pageSize, __PagedResultActionQueueClaimDto_current.PageSize);
            writer.WriteNumber(PropName_totalCount, __PagedResultActionQueueClaimDto_current.TotalCount);
            // Both decimal totals are written even though the constructor does not take them.
            // Reading relies on their setters to restore them.
            writer.WriteNumber(PropName_grandTotal, __PagedResultActionQueueClaimDto_current.GrandTotal);
            writer.WriteNumber(PropName_grandBalance, __PagedResultActionQueueClaimDto_current.GrandBalance);

            // Closes the object opened above. Every return after WriteStartObject must pass
            // through here, or the writer is left inside an open object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the four constructor parameters. Position is the index into the args array
        /// that the object creator receives, so Items goes to args[0] and TotalCount to args[3].
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PagedResultActionQueueClaimDtoCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // Items has no declared default and is marked non-nullable, so the options can
                // reject a JSON null for it when nullable annotations are enforced.
                Name = "Items",
                ParameterType = typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // Page is matched to the JSON property of the same name and passed to the
                // constructor as its second argument.
                Name = "Page",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // PageSize is passed as the third constructor argument.
                Name = "PageSize",
                ParameterType = typeof(int),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // TotalCount is the last constructor argument. No parameter exists for GrandTotal
                // or GrandBalance.
                Name = "TotalCount",
                ParameterType = typeof(int),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            }
        };

        /// <inheritdoc/>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>> PagedResultActionQueueItemDto => _PagedResultActionQueueItemDto ?? (_PagedResultActionQueueItemDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>)));

        /// <summary>
        /// Builds the JsonTypeInfo for the item variant of PagedResult. The cached
        /// PagedResultActionQueueItemDto property does not call this directly; it goes through
        /// Options.GetTypeInfo.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>> Create_PagedResultActionQueueItemDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options carry a converter for this type, the type info comes from that
            // converter and the object description below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>> jsonTypeInfo))
            {
                // Describes the type for CreateObjectInfo, which turns the description into the
                // runtime object contract.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>>
                {
                    // ObjectCreator is null, so instances are made only through the four-argument
                    // constructor. The args entries are unboxed by position, for example args[1]
                    // becomes Page as an int. The property initializer captures options so that it
                    // builds its descriptors with the same settings. The serialize handler is the
                    // matching direct writer.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>((global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>)args[0]!, (int)args[1]!, (int)args[2]!, (int)args[3]!),
                    PropertyMetadataInitializer = _ => PagedResultActionQueueItemDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = PagedResultActionQueueItemDtoCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] {typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>), typeof(int), typeof(int), typeof(int)}, null),
                    SerializeHandler = PagedResultActionQueueItemDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // Builds the runtime type info that combines the options with the object
                // description.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>>(options, objectInfo);
                // Leaves type-level number handling at its default, so numeric members read and
                // write as plain JSON numbers unless a member says otherwise.
                jsonTypeInfo.NumberHandling = default;
            }
            // Set in both branches, so the returned info always records this context as the
            // resolver it came from.
            jsonTypeInfo.OriginatingResolver = this;
            // Returns either the converter-backed info or the object-described one. The cached
            // property stores whichever Options hands back.
            return jsonTypeInfo;
        }
    }
}
