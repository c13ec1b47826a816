/*
 * Describes how to turn three order-related types into JSON and build them back, for
 * System.Text.Json serialization through this context. For AvailableSerialDto and
 * CommissionPayrollDto, a property-initializer method lists each property with its getter, setter
 * and nullability, and the serializer uses that list for reading. A handler method writes the
 * object straight to a Utf8JsonWriter in the same property order. CommissionPayBasis is an enum,
 * so it has only value metadata built around the library's enum converter. CommissionPayrollDto's
 * handler reuses the CommissionPayBasis metadata and a list handler for its nested values, so
 * those must resolve through the same context.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Datastore;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.PetContainment;

namespace Galtaro.Api.Client.Serialization
{
    public partial class OrderJsonContext : JsonSerializerContext
    {
        #region AvailableSerialDto

        /// <summary>
        /// Builds the property metadata the serializer uses to read and write AvailableSerialDto
        /// when it takes the metadata path rather than the direct handler below.
        /// </summary>
        private static JsonPropertyInfo[] AvailableSerialDtoPropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of properties described below (three here), so
            // adding a property means enlarging the array and adding its slot.
            JsonPropertyInfo[] @as = new JsonPropertyInfo[3];
            JsonPropertyInfoValues<string> p0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.AvailableSerialDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.AvailableSerialDto)obj).SerialNumber,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.AvailableSerialDto)obj).SerialNumber = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SerialNumber",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.AvailableSerialDto).GetProperty("SerialNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            @as[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, p0);
            // Marks SerialNumber as non-nullable. When the options respect nullable annotations, a
            // null read from the getter or a JSON null bound to the setter is rejected; otherwise
            // these flags change nothing.
            @as[0].IsGetNullable = false;
            @as[0].IsSetNullable = false;
            JsonPropertyInfoValues<int> p1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.AvailableSerialDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.AvailableSerialDto)obj).InventoryLocationId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.AvailableSerialDto)obj).InventoryLocationId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InventoryLocationId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.AvailableSerialDto).GetProperty("InventoryLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // InventoryLocationId is an int, so it gets no nullability flags: a value type can
            // never hold null.
            @as[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, p1);
            JsonPropertyInfoValues<string> p2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.AvailableSerialDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.AvailableSerialDto)obj).InventoryLocationName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.AvailableSerialDto)obj).InventoryLocationName = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InventoryLocationName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.AvailableSerialDto).GetProperty("InventoryLocationName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            @as[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, p2);
            // Same non-nullable marking as SerialNumber, applied to InventoryLocationName.
            @as[2].IsGetNullable = false;
            @as[2].IsSetNullable = false;
            return @as;
        }

        /// <summary>
        /// Writes AvailableSerialDto directly, without consulting the property array, so the two
        /// must be kept in step by hand when a property is added or renamed.
        /// </summary>
        private void AvailableSerialDtoSerializeHandler(Utf8JsonWriter writer, AvailableSerialDto? value)
        {
            // A null DTO becomes a JSON null, not an empty object, and the early return keeps the
            // object from being opened.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // If SerialNumber holds null anyway, WriteString emits a JSON null for it rather than
            // skipping the property. For example, a null serial yields a null value for that name,
            // followed by the id and location name.
            writer.WriteString(PropName_serialNumber, value.SerialNumber);
            writer.WriteNumber(PropName_inventoryLocationId, value.InventoryLocationId);
            writer.WriteString(PropName_inventoryLocationName, value.InventoryLocationName);
            writer.WriteEndObject();
        }
        #endregion
        #region CommissionPayBasis

        /// <summary>
        /// The first read resolves the metadata through the options and stores it in the backing
        /// field, and later reads return the stored value. The cast requires the options to hand
        /// back typed metadata for CommissionPayBasis.
        /// </summary>
        public JsonTypeInfo<CommissionPayBasis> CommissionPayBasis => _CommissionPayBasis ??= (JsonTypeInfo<CommissionPayBasis>)Options.GetTypeInfo(typeof(CommissionPayBasis));

        private JsonTypeInfo<CommissionPayBasis> Create_CommissionPayBasis(JsonSerializerOptions options)
        {
            // If the helper returns false, the enum falls back to the library's enum converter.
            // Any other result comes from the helper itself.
            if (!TryGetTypeInfoForRuntimeCustomConverter<CommissionPayBasis>(options, out JsonTypeInfo<CommissionPayBasis> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<CommissionPayBasis>(options, JsonMetadataServices.GetEnumConverter<CommissionPayBasis>(options));
            }

            // Records this context as the source of the metadata, whichever branch produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        #endregion
        #region CommissionPayrollDto

        public JsonTypeInfo<CommissionPayrollDto> CommissionPayrollDto => _CommissionPayrollDto ??= (JsonTypeInfo<CommissionPayrollDto>)Options.GetTypeInfo(typeof(CommissionPayrollDto));

        /// <summary>
        /// Produces CommissionPayrollDto metadata from a parameterless constructor, a lazily run
        /// property list and the direct write handler below.
        /// </summary>
        private JsonTypeInfo<CommissionPayrollDto> Create_CommissionPayrollDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<CommissionPayrollDto>(options, out JsonTypeInfo<CommissionPayrollDto> jsonTypeInfo))
            {
                // PropertyMetadataInitializer ignores its argument and uses the captured options,
                // so property metadata is built only when the serializer first asks for it. The
                // empty PolymorphismOptions means no derived-type discriminators are written or
                // read.
                JsonObjectInfoValues<CommissionPayrollDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Orders.CommissionPayrollDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CommissionPayrollDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = CommissionPayrollDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<CommissionPayrollDto>(options, objectInfo);
                // A null NumberHandling leaves number handling to whatever the options specify,
                // with no type-level override.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lists the four CommissionPayrollDto properties in the same order the write handler emits
        /// them.
        /// </summary>
        private static JsonPropertyInfo[] CommissionPayrollDtoPropInit(JsonSerializerOptions options)
        {
            // Sized for EmployeeId, Basis, Ready and Pending; the indices 0 to 3 must match the
            // assignments below.
            JsonPropertyInfo[] by = new JsonPropertyInfo[4];
            JsonPropertyInfoValues<int> p0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.CommissionPayrollDto)obj).EmployeeId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.CommissionPayrollDto)obj).EmployeeId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EmployeeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollDto).GetProperty("EmployeeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            by[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, p0);
            // Basis is a value-type enum, so it needs no nullability flags. Its conversion comes
            // from the CommissionPayBasis metadata rather than a converter set here.
            JsonPropertyInfoValues<CommissionPayBasis> p1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.CommissionPayrollDto)obj).Basis,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.CommissionPayrollDto)obj).Basis = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Basis",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollDto).GetProperty("Basis", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.Orders.CommissionPayBasis), global::System.Array.Empty<global::System.Type>(), null)
            };
            by[1] = JsonMetadataServices.CreatePropertyInfo<CommissionPayBasis>(options, p1);
            // Ready and Pending share the type List<CommissionPayrollLineDto>, and both are
            // flagged non-nullable below, so a JSON null for either is rejected when nullable
            // annotations are respected.
            JsonPropertyInfoValues<List<CommissionPayrollLineDto>> p2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.CommissionPayrollDto)obj).Ready,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.CommissionPayrollDto)obj).Ready = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Ready",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollDto).GetProperty("Ready", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.CommissionPayrollLineDto>), global::System.Array.Empty<global::System.Type>(), null)
            };
            by[2] = JsonMetadataServices.CreatePropertyInfo<List<CommissionPayrollLineDto>>(options, p2);
            by[2].IsGetNullable = false;
            by[2].IsSetNullable = false;
            // Same shape and nullability as Ready, bound to Pending instead.
            JsonPropertyInfoValues<List<CommissionPayrollLineDto>> p3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.CommissionPayrollDto)obj).Pending,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.CommissionPayrollDto)obj).Pending = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Pending",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollDto).GetProperty("Pending", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.CommissionPayrollLineDto>), global::System.Array.Empty<global::System.Type>(), null)
            };
            by[3] = JsonMetadataServices.CreatePropertyInfo<List<CommissionPayrollLineDto>>(options, p3);
            by[3].IsGetNullable = false;
            by[3].IsSetNullable = false;
            // The caller gets the array in declaration order, which fixes the order properties
            // appear in for the metadata path.
            return by;
        }

        /// <summary>
        /// Writes CommissionPayrollDto as one object: the id as a number, the enum through its own
        /// metadata, and both lists through the shared list handler.
        /// </summary>
        private void CommissionPayrollDtoSerializeHandler(Utf8JsonWriter writer, CommissionPayrollDto? value)
        {
            // As with AvailableSerialDto, a null reference becomes a JSON null and nothing else is
            // written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteNumber(PropName_employeeId, value.EmployeeId);
            // Each nested value needs its property name written first. Utf8JsonWriter refuses to
            // write a bare value inside an object, so dropping one of these calls makes the
            // following write throw.
            writer.WritePropertyName(PropName_basis);
            // Going through the CommissionPayBasis metadata applies whatever enum converter that
            // metadata carries, so the enum's JSON form follows the options rather than a fixed
            // number.
            JsonSerializer.Serialize(writer, value.Basis, CommissionPayBasis);
            writer.WritePropertyName(PropName_ready);
            // Ready is passed straight to the list handler, which writes the whole array at the
            // writer's current position, after the name written just above.
            ListCommissionPayrollLineDtoSerializeHandler(writer, value.Ready);
            writer.WritePropertyName(PropName_pending);
            ListCommissionPayrollLineDtoSerializeHandler(writer, value.Pending);
            // Closes the object opened at the start; every path that opens it reaches this call
            // unless a nested write throws.
            writer.WriteEndObject();
        }
        #endregion
    }
}
