/*
 * Supplies System.Text.Json metadata and write logic for `RecurringProcessRequestDto` and
 * `RecurringProcessResultDto` as part of the `RecurringJsonContext` partial class.
 * `RecurringProcessRequestDtoPropInit` describes the seven request properties with typed getters
 * and setters, so reading and writing go through delegates rather than reflection.
 * `RecurringProcessRequestDtoSerializeHandler` writes a request straight to a `Utf8JsonWriter`. It
 * emits the properties in the same order and hands dates, GUIDs and the id list to other metadata
 * or handlers on this context. The `RecurringProcessResultDto` property caches its type info after
 * asking `Options`. `Create_RecurringProcessResultDto` builds that type info unless the options
 * already carry a converter for the type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Api.Client.Serialization
{
    public partial class RecurringJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Returns the request's property metadata in a fixed order: CompanyId, ProcessDate,
        /// OrderDate, RecurringIds, PostOrders, ProgressJobId, AppInstanceId. The array length of 7
        /// must equal the number of entries filled. Adding a property means enlarging the array and
        /// writing it in the serialize handler too.
        /// </summary>
        private static JsonPropertyInfo[] RecurringProcessRequestDtoPropInit(
            JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[7];
            // Every entry has the same shape. Static lambdas cast the boxed object to the DTO so
            // values are read and set without reflection. Converter null lets the options supply
            // the default converter for the property type. JsonPropertyName null leaves
            // PropertyName as the JSON name before any naming policy in the options. The attribute
            // factory reflects over the property only when attributes are actually requested.
            var info4 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessRequestDto),
                Converter = null,
                Getter = static (object obj) => ((RecurringProcessRequestDto)obj).CompanyId,
                Setter = static (object obj, int value) => ((RecurringProcessRequestDto)obj).CompanyId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CompanyId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessRequestDto).GetProperty("CompanyId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int), Array.Empty<Type>(), null)!
            };
            // Index 0 fixes CompanyId as the first property in the metadata order.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info4);
            // ProcessDate and OrderDate are `DateOnly`, so their text form comes from the
            // converter the options resolve for that type.
            var info5 = new JsonPropertyInfoValues<DateOnly>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessRequestDto),
                Converter = null,
                Getter = static (object obj) => ((RecurringProcessRequestDto)obj).ProcessDate,
                Setter = static (object obj, DateOnly value) => ((RecurringProcessRequestDto)obj).ProcessDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProcessDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessRequestDto).GetProperty("ProcessDate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(DateOnly), Array.Empty<Type>(), null)!
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<DateOnly>(options, info5);
            var info6 = new JsonPropertyInfoValues<DateOnly>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessRequestDto),
                Converter = null,
                Getter = static (object obj) => ((RecurringProcessRequestDto)obj).OrderDate,
                Setter = static (object obj, DateOnly value) => ((RecurringProcessRequestDto)obj).OrderDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OrderDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessRequestDto).GetProperty("OrderDate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(DateOnly), Array.Empty<Type>(), null)!
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<DateOnly>(options, info6);
            // RecurringIds is a reference-typed list, so unlike the value-type properties its
            // getter can yield null.
            var info12 = new JsonPropertyInfoValues<List<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessRequestDto),
                Converter = null,
                Getter = static (object obj) => ((RecurringProcessRequestDto)obj).RecurringIds,
                Setter = static (object obj, List<int> value) => ((RecurringProcessRequestDto)obj).RecurringIds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RecurringIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessRequestDto).GetProperty("RecurringIds", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(List<int>), Array.Empty<Type>(), null)!
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<List<int>>(options, info12);
            // PostOrders is a plain bool and is always present in output, with no null case.
            var info13 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessRequestDto),
                Converter = null,
                Getter = static (object obj) => ((RecurringProcessRequestDto)obj).PostOrders,
                Setter = static (object obj, bool value) => ((RecurringProcessRequestDto)obj).PostOrders = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PostOrders",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessRequestDto).GetProperty("PostOrders", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), Array.Empty<Type>(), null)!
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info13);
            // ProgressJobId and AppInstanceId are `Guid?`. A value without `HasValue` is written
            // as JSON null, not omitted, since IgnoreCondition is null.
            var info21 = new JsonPropertyInfoValues<Guid?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessRequestDto),
                Converter = null,
                Getter = static (object obj) => ((RecurringProcessRequestDto)obj).ProgressJobId,
                Setter = static (object obj, Guid? value) => ((RecurringProcessRequestDto)obj).ProgressJobId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProgressJobId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessRequestDto).GetProperty("ProgressJobId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Guid?), Array.Empty<Type>(), null)!
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo<Guid?>(options, info21);
            var info22 = new JsonPropertyInfoValues<Guid?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessRequestDto),
                Converter = null,
                Getter = static (object obj) => ((RecurringProcessRequestDto)obj).AppInstanceId,
                Setter = static (object obj, Guid? value) => ((RecurringProcessRequestDto)obj).AppInstanceId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AppInstanceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessRequestDto).GetProperty("AppInstanceId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Guid?), Array.Empty<Type>(), null)!
            };
            properties[6] = JsonMetadataServices.CreatePropertyInfo<Guid?>(options, info22);
            // The returned array order is the order the serializer sees the properties in.
            return properties;
        }

        /// <summary>
        /// Writes a request object directly, skipping the general property loop. A null DTO becomes
        /// the JSON literal null. Otherwise it writes exactly the seven properties, in the same
        /// order as the metadata above. For example, CompanyId 5 with PostOrders false yields a
        /// number 5 and a false literal under the names held in the `PropName_` values.
        /// </summary>
        private void RecurringProcessRequestDtoSerializeHandler(Utf8JsonWriter writer, RecurringProcessRequestDto value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The int and the bool are written inline in one call each. The remaining properties
            // need a separate property-name write followed by a value writer.
            writer.WriteNumber(PropName_companyId, value.CompanyId);
            writer.WritePropertyName(PropName_processDate);
            // The date value is routed through the `DateOnly` metadata member, so its format
            // matches the normal serializer path.
            JsonSerializer.Serialize(writer, value.ProcessDate, DateOnly);
            writer.WritePropertyName(PropName_orderDate);
            JsonSerializer.Serialize(writer, value.OrderDate, DateOnly);
            writer.WritePropertyName(PropName_recurringIds);
            // The id list goes through the context's own list handler rather than
            // `JsonSerializer`, continuing the same direct write path.
            ListInt32SerializeHandler(writer, value.RecurringIds);
            writer.WriteBoolean(PropName_postOrders, value.PostOrders);
            writer.WritePropertyName(PropName_progressJobId);
            // Passing the value with the `NullableGuid` metadata lets an empty `Guid?` become JSON
            // null and a set one become a GUID string.
            JsonSerializer.Serialize(writer, value.ProgressJobId, NullableGuid);
            writer.WritePropertyName(PropName_appInstanceId);
            JsonSerializer.Serialize(writer, value.AppInstanceId, NullableGuid);
            // Closes the object started above; every write between them must stay balanced.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached on first access. `Options.GetTypeInfo` resolves the type through the options, and
        /// the result is cast to the generic form and stored in `_RecurringProcessResultDto` for
        /// later calls.
        /// </summary>
        public JsonTypeInfo<RecurringProcessResultDto> RecurringProcessResultDto => _RecurringProcessResultDto ?? (_RecurringProcessResultDto = (JsonTypeInfo<RecurringProcessResultDto>)Options.GetTypeInfo(typeof(RecurringProcessResultDto)));

        /// <summary>
        /// Builds the result DTO's type info for the given options, or reuses the one tied to a
        /// runtime converter.
        /// </summary>
        private JsonTypeInfo<RecurringProcessResultDto> Create_RecurringProcessResultDto(JsonSerializerOptions options)
        {
            // When the options hold a converter for this type, that converter's type info is used
            // and the object metadata below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<RecurringProcessResultDto>(options, out JsonTypeInfo<RecurringProcessResultDto> jsonTypeInfo))
            {
                // The creator uses the public parameterless constructor. The property initializer
                // is a closure over `options` rather than a static lambda, because
                // `RecurringProcessResultDtoPropInit` needs those options.
                JsonObjectInfoValues<RecurringProcessResultDto> objectInfo = new JsonObjectInfoValues<RecurringProcessResultDto>
                {
                    ObjectCreator = static () => new RecurringProcessResultDto(),
                    PropertyMetadataInitializer = _ => RecurringProcessResultDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(RecurringProcessResultDto).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Array.Empty<Type>(), null),
                    SerializeHandler = RecurringProcessResultDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions()
                };
                // Turns the collected values into the final type info bound to these options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<RecurringProcessResultDto>(options, objectInfo);
                // Null number handling means the options' setting applies to this type.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set in both branches, so even converter-backed type info records this context as its
            // source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

    }
}
