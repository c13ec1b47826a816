/*
 * Supplies System.Text.Json metadata for three order DTO types: ReturnReasonDto,
 * AdvancedOrderRoleEntityDto and AdvancedOrderSearchRequestDto. Each Create_ method first checks
 * whether the options carry a runtime custom converter for its type. If they do not, it builds
 * object info from a parameterless-constructor creator, a property initializer and a direct write
 * handler. Public typed properties resolve that metadata lazily through Options.GetTypeInfo and
 * keep it in a backing field. The write handlers use shared PropName_ fields for property names,
 * so their output must stay in step with the property initializers when either one changes.
 */
#nullable enable

using System;
using System.Net.Http.Json;
using System.CodeDom.Compiler;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Api.Client;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.PetContainment;

namespace Galtaro.Api.Client.Serialization
{
    public partial class OrderJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns the metadata for ReturnReasonDto. When TryGetTypeInfoForRuntimeCustomConverter
        /// finds a converter for this type in options, its info is used as is and the whole
        /// object-info block is skipped.
        /// </summary>
        private JsonTypeInfo<Galtaro.Data.Dto.Orders.ReturnReasonDto> Create_ReturnReasonDto(JsonSerializerOptions options) {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Galtaro.Data.Dto.Orders.ReturnReasonDto>(options, out JsonTypeInfo<Galtaro.Data.Dto.Orders.ReturnReasonDto>? jsonTypeInfo)) {
                // Objects are created with the parameterless constructor, and there is no
                // constructor-parameter binding. The property list comes from
                // ReturnReasonDtoPropInit called with the options captured here; the initializer's
                // own argument is discarded.
                JsonObjectInfoValues<Galtaro.Data.Dto.Orders.ReturnReasonDto> objectInfo = new JsonObjectInfoValues<Galtaro.Data.Dto.Orders.ReturnReasonDto>
                {
                    ObjectCreator = () => new Galtaro.Data.Dto.Orders.ReturnReasonDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ReturnReasonDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Orders.ReturnReasonDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = ReturnReasonDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                // Once CreateObjectInfo has produced the info, the library, not this class,
                // decides when to run the property initializer.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<Galtaro.Data.Dto.Orders.ReturnReasonDto>(options, objectInfo);
                // A null NumberHandling sets no type-level override, so number handling for this
                // type falls back to the options.
                jsonTypeInfo.NumberHandling = null;
            }
            // This runs on both paths, including the custom-converter one, so the returned info
            // always reports this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the two property descriptors in the order Id, then Name. The array length must
        /// equal the number of slots filled, or a null entry would be returned to the library.
        /// </summary>
        private static JsonPropertyInfo[] ReturnReasonDtoPropInit(JsonSerializerOptions options) {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];
            // Id binds to an int through static accessors that cast the boxed object.
            // JsonPropertyName is null, so the JSON name is taken from PropertyName, with any
            // naming policy in options applied to it.
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Orders.ReturnReasonDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Orders.ReturnReasonDto)obj).Id,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Orders.ReturnReasonDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Orders.ReturnReasonDto).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // The int has no explicit Converter, so CreatePropertyInfo picks the converter the
            // options resolve for int.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            // Name follows the same pattern as Id, with string as the value type.
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.Orders.ReturnReasonDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.Orders.ReturnReasonDto)obj).Name,
                Setter = static (obj, value) => ((Galtaro.Data.Dto.Orders.ReturnReasonDto)obj).Name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Orders.ReturnReasonDto).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // After creation, Name is marked non-nullable for both reading and writing. When the
            // options respect nullable annotations, a null Name is rejected in either direction;
            // otherwise these two flags change nothing.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            ((global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo)properties[1]).IsGetNullable = false;
            ((global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo)properties[1]).IsSetNullable = false;

            // The order of the returned array sets the order in which properties are processed by
            // the metadata-driven path.
            return properties;
        }

        /// <summary>
        /// Writes a ReturnReasonDto directly, bypassing the property descriptors. A null instance
        /// becomes a JSON null rather than an empty object. For Id 3 and Name "Damaged", it writes
        /// an object with the PropName_id key set to 3 and the PropName_name key set to "Damaged".
        /// </summary>
        private void ReturnReasonDtoSerializeHandler(Utf8JsonWriter writer, Galtaro.Data.Dto.Orders.ReturnReasonDto? value) {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            // WriteString with a null Name writes a JSON null value, so this handler does not
            // apply the non-nullable flag set in the property initializer.
            writer.WriteString(PropName_name, value.Name);
            writer.WriteEndObject();
        }
        /// <summary>
        /// On first access this asks Options for the metadata and stores it, and later reads return
        /// the stored instance. The cast assumes the resolver returns the generic JsonTypeInfo for
        /// exactly this type.
        /// </summary>
        public JsonTypeInfo<Galtaro.Data.Dto.Orders.Search.AdvancedOrderRoleEntityDto> AdvancedOrderRoleEntityDto
        {
            get => _AdvancedOrderRoleEntityDto ??= (JsonTypeInfo<Galtaro.Data.Dto.Orders.Search.AdvancedOrderRoleEntityDto>)Options.GetTypeInfo(typeof(Galtaro.Data.Dto.Orders.Search.AdvancedOrderRoleEntityDto));
        }

        /// <summary>
        /// Uses the same construction steps as Create_ReturnReasonDto, applied to
        /// AdvancedOrderRoleEntityDto. It too returns a custom-converter result unchanged, apart
        /// from setting OriginatingResolver.
        /// </summary>
        private JsonTypeInfo<AdvancedOrderRoleEntityDto> Create_AdvancedOrderRoleEntityDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AdvancedOrderRoleEntityDto>(options, out JsonTypeInfo<AdvancedOrderRoleEntityDto>? jsonTypeInfo))
            {
                // Creation again uses the parameterless constructor, and properties come from
                // AdvancedOrderRoleEntityDtoPropInit with the captured options.
                JsonObjectInfoValues<AdvancedOrderRoleEntityDto> objectInfo = new JsonObjectInfoValues<AdvancedOrderRoleEntityDto>
                {
                    ObjectCreator = () => new AdvancedOrderRoleEntityDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AdvancedOrderRoleEntityDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AdvancedOrderRoleEntityDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = AdvancedOrderRoleEntityDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AdvancedOrderRoleEntityDto>(options, objectInfo);
                // A null value leaves number handling to the options, as for ReturnReasonDto.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds three descriptors in slot order: OrderRoleId, EntityId, then FileAs. Unlike Name
        /// on ReturnReasonDto, FileAs gets no IsGetNullable or IsSetNullable flags after creation,
        /// so its nullability is left at the library's default.
        /// </summary>
        private static JsonPropertyInfo[] AdvancedOrderRoleEntityDtoPropInit(JsonSerializerOptions options) {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AdvancedOrderRoleEntityDto),
                Converter = null,
                Getter = static obj => ((AdvancedOrderRoleEntityDto)obj).OrderRoleId,
                Setter = static (obj, value) => ((AdvancedOrderRoleEntityDto)obj).OrderRoleId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OrderRoleId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AdvancedOrderRoleEntityDto).GetProperty("OrderRoleId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            // EntityId is a second int property, bound the same way as OrderRoleId.
            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AdvancedOrderRoleEntityDto),
                Converter = null,
                Getter = static obj => ((AdvancedOrderRoleEntityDto)obj).EntityId,
                Setter = static (obj, value) => ((AdvancedOrderRoleEntityDto)obj).EntityId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AdvancedOrderRoleEntityDto).GetProperty("EntityId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
            // FileAs is the only string property on this type, and its JSON name also derives from
            // PropertyName.
            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AdvancedOrderRoleEntityDto),
                Converter = null,
                Getter = static obj => ((AdvancedOrderRoleEntityDto)obj).FileAs,
                Setter = static (obj, value) => ((AdvancedOrderRoleEntityDto)obj).FileAs = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FileAs",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AdvancedOrderRoleEntityDto).GetProperty("FileAs", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // The array holds exactly three entries, matching its length.
            return properties;
        }

        /// <summary>
        /// Writes the three properties directly, in the same order as the descriptors. A null
        /// instance writes JSON null, and a null FileAs writes a JSON null value for that key.
        /// </summary>
        private void AdvancedOrderRoleEntityDtoSerializeHandler(Utf8JsonWriter writer, AdvancedOrderRoleEntityDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // The two int ids are written as JSON numbers, never as strings, whatever number
            // handling the options declare.
            writer.WriteNumber(PropName_orderRoleId, value.OrderRoleId);
            writer.WriteNumber(PropName_entityId, value.EntityId);
            writer.WriteString(PropName_fileAs, value.FileAs);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Resolves the AdvancedOrderSearchRequestDto metadata on first access and caches it, on
        /// the same lazy pattern as AdvancedOrderRoleEntityDto.
        /// </summary>
        public JsonTypeInfo<AdvancedOrderSearchRequestDto> AdvancedOrderSearchRequestDto
        {
            get => _AdvancedOrderSearchRequestDto ??= (JsonTypeInfo<AdvancedOrderSearchRequestDto>)Options.GetTypeInfo(typeof(AdvancedOrderSearchRequestDto));
        }

        /// <summary>
        /// Uses the same pattern again for the search request type. When no runtime custom
        /// converter applies, its properties come from AdvancedOrderSearchRequestDtoPropInit and
        /// writing goes through AdvancedOrderSearchRequestDtoSerializeHandler.
        /// </summary>
        private JsonTypeInfo<AdvancedOrderSearchRequestDto> Create_AdvancedOrderSearchRequestDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AdvancedOrderSearchRequestDto>(options, out JsonTypeInfo<AdvancedOrderSearchRequestDto>? jsonTypeInfo))
            {
                JsonObjectInfoValues<AdvancedOrderSearchRequestDto> objectInfo = new JsonObjectInfoValues<AdvancedOrderSearchRequestDto>
                {
                    ObjectCreator = () => new AdvancedOrderSearchRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AdvancedOrderSearchRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AdvancedOrderSearchRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = AdvancedOrderSearchRequestDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AdvancedOrderSearchRequestDto>(options, objectInfo);
                // Number handling is again inherited from the options rather than set for this
                // type.
                jsonTypeInfo.NumberHandling = null;
            }
            // OriginatingResolver is set on both branches here too, so a converter-based result
            // also reports this context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
