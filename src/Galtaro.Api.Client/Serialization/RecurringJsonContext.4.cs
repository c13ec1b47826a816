/*
 * Supplies System.Text.Json metadata for two types: the paged result of recurring records and the
 * keyed credit-card payment request. For the paged result, it builds six property descriptors, a
 * fast-path writer that emits the object straight to a Utf8JsonWriter, and descriptors for four
 * constructor parameters used when reading. For the payment request, it exposes a lazily cached
 * JsonTypeInfo fetched through Options. The creation method behind that type info either defers to
 * a converter registered at runtime or assembles object metadata. That metadata combines a
 * parameterless constructor with the context's PaymentProcessCreditCardKeyedPropInit and
 * PaymentProcessCreditCardKeyedSerializeHandler.
 */
#nullable enable
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS8601 // Possible null reference assignment.
#pragma warning disable CS8602 // Possible null reference argument.
#pragma warning disable CS8603 // Possible null reference return.
#pragma warning disable CS8604 // Possible null reference argument for parameter.
#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor.
#pragma warning disable CS8620 // Argument cannot be used for parameter due to differences in the nullability of reference types.
#pragma warning disable CS8714

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Buffers;
    using System.Collections.Concurrent;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Converters;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto;
    using Galtaro.Data.Dto.Payments;
    using Galtaro.Data.Dto.Recurring;

    public partial class RecurringJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the per-property contract of PagedResult&lt;RecurringDto&gt; that the serializer
        /// relies on when reading and whenever it does not take the fast serialize handler. The
        /// slots follow the order Items, Page, PageSize, TotalCount, GrandTotal, GrandBalance at
        /// indexes 0 to 5, which is also the order the fast writer uses.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PagedResultRecurringDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size of 6 matches the six infoN blocks below, so adding a property means growing
            // this size and filling the new slot.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];

            // Items reads the property directly but writes through the
            // __GenericAccessors_PagedResultRecurringDto_0 helper, as every setter in this method
            // does. Converter is null, so the converter for ImmutableList<RecurringDto> is looked
            // up from the options. JsonPropertyName is null, so the wire name is derived from
            // PropertyName by the options' naming policy. The AttributeProviderFactory runs a
            // reflection lookup only when attribute data is asked for, matching on name, property
            // type and no index parameters.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Recurring.RecurringDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>)obj).Items,
                Setter = static (obj, value) => __GenericAccessors_PagedResultRecurringDto_0<global::Galtaro.Data.Dto.Recurring.RecurringDto>.__set_PagedResultRecurringDto_Items((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Items",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Recurring.RecurringDto>), global::System.Type.EmptyTypes, modifiers: null),
            };
            // CreatePropertyInfo binds these values to the given options, and the resulting
            // JsonPropertyInfo, not the values object, is what the array holds.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Marking Items non-nullable for both get and set means that, when the options respect
            // nullable annotations, a null Items on write or a JSON null on read raises a
            // JsonException. The int and decimal properties below need no such flags because value
            // types cannot be null.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Page uses the same pattern with an int type argument, so the built-in int converter
            // is used unless the options override it.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>)obj).Page,
                Setter = static (obj, value) => __GenericAccessors_PagedResultRecurringDto_0<global::Galtaro.Data.Dto.Recurring.RecurringDto>.__set_PagedResultRecurringDto_Page((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Page",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>).GetProperty("Page", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>)obj).PageSize,
                Setter = static (obj, value) => __GenericAccessors_PagedResultRecurringDto_0<global::Galtaro.Data.Dto.Recurring.RecurringDto>.__set_PagedResultRecurringDto_PageSize((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PageSize",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null),
            };
            // PageSize lands in slot 2, and the slot index is what later code in the serializer
            // reads the property from.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>)obj).TotalCount,
                Setter = static (obj, value) => __GenericAccessors_PagedResultRecurringDto_0<global::Galtaro.Data.Dto.Recurring.RecurringDto>.__set_PagedResultRecurringDto_TotalCount((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TotalCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>).GetProperty("TotalCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Type.EmptyTypes, modifiers: null),
            };
            // TotalCount is an int like Page and PageSize and, like them, is also a constructor
            // parameter in PagedResultRecurringDtoCtorParamInit.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            // GrandTotal is a decimal, and NumberHandling is null, so whether it may be read from
            // or written as a JSON string follows the options.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>)obj).GrandTotal,
                Setter = static (obj, value) => __GenericAccessors_PagedResultRecurringDto_0<global::Galtaro.Data.Dto.Recurring.RecurringDto>.__set_PagedResultRecurringDto_GrandTotal((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GrandTotal",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>).GetProperty("GrandTotal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(decimal), global::System.Type.EmptyTypes, modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            // GrandBalance, like GrandTotal, has no entry in PagedResultRecurringDtoCtorParamInit,
            // so a reader that builds the object through those parameters can fill it only through
            // this setter.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>)obj).GrandBalance,
                Setter = static (obj, value) => __GenericAccessors_PagedResultRecurringDto_0<global::Galtaro.Data.Dto.Recurring.RecurringDto>.__set_PagedResultRecurringDto_GrandBalance((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GrandBalance",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto>).GetProperty("GrandBalance", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(decimal), global::System.Type.EmptyTypes, modifiers: null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            // The array goes back to the object metadata initializer, which runs it lazily the
            // first time property data is needed.
            return properties;
        }

        /// <summary>
        /// Fast-path writer that emits the object without consulting per-property metadata. The
        /// serializer uses it only when the runtime options are compatible with the context's own;
        /// otherwise it walks the descriptors from PagedResultRecurringDtoPropInit. Wire names come
        /// from the context's precomputed PropName_* values rather than from the options' naming
        /// policy.
        /// </summary>
        private void PagedResultRecurringDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Recurring.RecurringDto> value)
        {
            // A null result is written as a JSON null, not as an empty object, and nothing else is
            // emitted.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The list is handed to ImmutableListRecurringDtoSerializeHandler as is, so that
            // handler decides what a null Items list turns into on the wire.
            writer.WritePropertyName(PropName_items);
            ImmutableListRecurringDtoSerializeHandler(writer, value.Items);
            // The integer fields are written as plain JSON numbers; for example, Page 2, PageSize
            // 25 and TotalCount 51 come out as 2, 25 and 51.
            writer.WriteNumber(PropName_page, value.Page);
            writer.WriteNumber(PropName_pageSize, value.PageSize);
            writer.WriteNumber(PropName_totalCount, value.TotalCount);
            // The two decimal totals are written last with the decimal overload of WriteNumber,
            // after TotalCount, in the same order as the property slots.
            writer.WriteNumber(PropName_grandTotal, value.GrandTotal);
            writer.WriteNumber(PropName_grandBalance, value.GrandBalance);
            // Closes the object opened by WriteStartObject, and each start must be paired with
            // this end for the writer to stay valid.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the constructor arguments used when a PagedResult&lt;RecurringDto&gt; is built
        /// from JSON. Only Items, Page, PageSize and TotalCount appear, at positions 0 to 3, while
        /// GrandTotal and GrandBalance are left to their setters. No entry records a default value,
        /// so a property missing from the JSON passes the type's default, such as 0 for an int. For
        /// example, a Page value of 2 is passed as the argument at Position 1.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PagedResultRecurringDtoCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // Each Name must match a PropertyName from PagedResultRecurringDtoPropInit so the
                // value read for that property is routed to this argument. Each Position must
                // follow the constructor's argument order. Items is the only reference-type
                // parameter, and IsNullable false marks it as non-nullable.
                Name = "Items",
                ParameterType = typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Recurring.RecurringDto>),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Page",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "PageSize",
                ParameterType = typeof(int),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "TotalCount",
                ParameterType = typeof(int),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed> PaymentProcessCreditCardKeyed
            => _PaymentProcessCreditCardKeyed ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed));

        /// <summary>
        /// Builds the JsonTypeInfo for PaymentProcessCreditCardKeyed for the given options. The
        /// public cached property reaches it through Options.GetTypeInfo.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed> Create_PaymentProcessCreditCardKeyed(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options carry a converter for this type registered at runtime, the helper
            // returns a type info wrapping that converter, and the object metadata below is
            // skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed>
                {
                    // Reading creates an empty instance through the parameterless constructor and
                    // then fills properties through their setters, since no parameterized creator
                    // or constructor parameter metadata is supplied. The property initializer
                    // ignores its argument and uses the options captured from this call. The
                    // AttributeProviderFactory looks up that same parameterless constructor by
                    // reflection only on demand.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PaymentProcessCreditCardKeyedPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = PaymentProcessCreditCardKeyedSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                // CreateObjectInfo combines these values with the options into the object contract
                // the serializer will use.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling leaves number handling for this type to whatever the
                // options specify.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set after both branches, so the type info records this context as its source whether
            // it came from a runtime converter or from the metadata above.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
