#pragma warning disable CS0612
#pragma warning disable CS0618

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Reflection;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    public partial class PaymentJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<List<string>>? Create_ListString(JsonSerializerOptions options)
        {
            // A custom converter registered in the options wins; when
            // TryGetTypeInfoForRuntimeCustomConverter finds one, it yields metadata built on that
            // converter and the collection setup below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<string>>(options, out JsonTypeInfo<List<string>> jsonTypeInfo))
            {
                // ObjectCreator supplies the empty list that reading fills element by element, and
                // SerializeHandler is the direct writer below; a null TypeClassifierFactory with
                // plain polymorphism options means no derived-type handling.
                JsonCollectionInfoValues<List<string>> collectionInfo = new()
                {
                    ObjectCreator = () => new List<string>(),
                    SerializeHandler = ListStringSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The second type argument declares string as the element type, so elements are
                // read and written through the string converter.
                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<string>, string>(options, collectionInfo);
                // Default number handling means no quoted-number or named floating-point reading
                // is turned on for this list.
                jsonTypeInfo.NumberHandling = default;
            }
            // Set in both branches, so metadata built on a custom converter also records this
            // context as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the list straight to the writer without going through converters, e.g. {"a","b"}
        /// becomes ["a","b"] and an empty list becomes [].
        /// </summary>
        private void ListStringSerializeHandler(Utf8JsonWriter writer, List<string>? value)
        {
            // A null list is written as JSON null rather than as an empty array.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // A null element is written as JSON null by WriteStringValue, so {"a", null}
                // becomes ["a",null].
                writer.WriteStringValue(value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::System.DateOnly> DateOnly
        {
            // The ??= stores the first lookup, so later reads return the cached metadata; the cast
            // relies on the options returning metadata typed for DateOnly.
            get => _DateOnly ??= (JsonTypeInfo<global::System.DateOnly>)Options.GetTypeInfo(typeof(global::System.DateOnly));
        }

        private JsonTypeInfo<global::System.DateOnly>? Create_DateOnly(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateOnly>(options, out JsonTypeInfo<global::System.DateOnly> jsonTypeInfo))
            {
                // Value info carries no property list; the built-in DateOnlyConverter reads and
                // writes the whole value as one JSON string.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::System.DateOnly>(options, JsonMetadataServices.DateOnlyConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::System.DateTime> DateTime
        {
            get => _DateTime ??= (JsonTypeInfo<global::System.DateTime>)Options.GetTypeInfo(typeof(global::System.DateTime));
        }

        private JsonTypeInfo<global::System.DateTime>? Create_DateTime(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTime>(options, out JsonTypeInfo<global::System.DateTime> jsonTypeInfo))
            {
                // Same pattern as DateOnly, using the built-in DateTimeConverter.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::System.DateTime>(options, JsonMetadataServices.DateTimeConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::System.DateTime?> NullableDateTime
        {
            get => _NullableDateTime ??= (JsonTypeInfo<global::System.DateTime?>)Options.GetTypeInfo(typeof(global::System.DateTime?));
        }

        private JsonTypeInfo<global::System.DateTime?>? Create_NullableDateTime(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTime?>(options, out JsonTypeInfo<global::System.DateTime?> jsonTypeInfo))
            {
                // The nullable converter wraps the DateTime converter taken from these options, so
                // a DateTime converter in the options also applies here, and JSON null maps to a
                // null value.
                JsonConverter<global::System.DateTime?>? converter = JsonMetadataServices.GetNullableConverter<global::System.DateTime>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::System.DateTime?>(options, converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderPaymentDto> OrderPaymentDto
        {
            get => _OrderPaymentDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderPaymentDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Orders.OrderPaymentDto));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderPaymentDto>? Create_OrderPaymentDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Orders.OrderPaymentDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Orders.OrderPaymentDto> jsonTypeInfo))
            {
                // Instances come from the parameterless constructor; property metadata is built
                // lazily by OrderPaymentDtoPropInit with the same options, and the constructor
                // lookup, public or not, only exposes that constructor's attributes.
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Orders.OrderPaymentDto> objectInfo = new()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Orders.OrderPaymentDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => OrderPaymentDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderPaymentDto).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Array.Empty<Type>(), null),
                    SerializeHandler = OrderPaymentDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // Object info lets the property metadata drive reading, while writing can use
                // OrderPaymentDtoSerializeHandler.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Orders.OrderPaymentDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
