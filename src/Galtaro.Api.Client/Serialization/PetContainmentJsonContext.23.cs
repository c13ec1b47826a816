/*
 * Describes how ScheduledShipmentDto is written to and read from JSON, as metadata that
 * System.Text.Json consumes through this resolver context. Create_ScheduledShipmentDto is the
 * entry point: unless the options carry their own converter for the type, it builds object
 * metadata whose property list comes lazily from ScheduledShipmentDtoPropInit, and it attaches
 * ScheduledShipmentDtoSerializeHandler as a direct write path. The property array describes eight
 * members for reading and for metadata-based writing. The handler writes its own fixed sequence
 * straight to a Utf8JsonWriter. Both rely on the one options instance passed in, which the
 * initializer lambda captures.
 */
#nullable disable

namespace Galtaro.Api.Client.Serialization
{
    public partial class PetContainmentJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns a typed contract for ScheduledShipmentDto built against the given options.
        /// Whichever branch produced it, the result's OriginatingResolver is set to this context.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto> Create_ScheduledShipmentDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options already register a converter that handles ScheduledShipmentDto, the
            // base-class helper returns type info wrapping that converter, and the whole metadata
            // block is skipped. A converter supplied through the options therefore takes
            // precedence over everything below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto> jsonTypeInfo))
            {
                // Reading creates instances through the parameterless constructor and then assigns
                // members one at a time, since there is no parameterized creator and no
                // constructor-parameter initializer. Members without a setter delegate are
                // therefore not populated. The property initializer is a lambda, so the
                // eight-entry array is built only when the library first asks for it.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto> objectInfo = new()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ScheduledShipmentDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                    SerializeHandler = ScheduledShipmentDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // Combines the options with the values above. The property initializer captured
                // this same options variable, so the type info and its properties share one
                // configuration.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling gives the type no setting of its own, so the options-level
                // number handling applies to its int members.
                jsonTypeInfo.NumberHandling = null;
            }
            // Assigned outside the if, so converter-backed and metadata-built infos alike report
            // this context as their source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds one JsonPropertyInfo per member in a fixed slot order: Id, ScheduleDate,
        /// ScheduleLabel, ProductBatteryId, BatterySymbol, BatterySendMethodId, SendMethodName,
        /// DateSent. Each entry pairs typed getter and setter delegates with an attribute lookup
        /// through reflection that runs only if attributes are requested. Adding a member means
        /// growing the array size and filling a new slot.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ScheduledShipmentDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size must equal the number of slots filled below. A smaller array throws
            // IndexOutOfRangeException at the first extra assignment, and a larger one leaves null
            // entries in the returned array.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // Declares a public, non-virtual instance property with no converter, ignore rule
                // or number-handling override of its own, so the options decide how the int is
                // handled. The attribute lookup matches by name and int return type with no index
                // parameters, across public and non-public instance members.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).Id = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            };
            // Each CreatePropertyInfo call binds its entry to the same options object, so every
            // slot shares that configuration.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateOnly>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).ScheduleDate,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).ScheduleDate = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ScheduleDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto).GetProperty("ScheduleDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateOnly), global::System.Type.EmptyTypes, null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // ScheduleLabel is described without getter or setter delegates, so reading JSON does
            // not assign it, and metadata-based writing has no accessor to read it through. Its
            // WhenWritingNull rule would drop the member from output whenever the value is null.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto),
                Converter = null,
                Getter = null,
                Setter = null,
                IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ScheduleLabel",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto).GetProperty("ScheduleLabel", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            // Marks the read side as non-nullable for the library's nullable-annotation checks.
            // Those checks apply only when the options are set to respect nullable annotations.
            properties[2].IsGetNullable = false;

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).ProductBatteryId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).ProductBatteryId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProductBatteryId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto).GetProperty("ProductBatteryId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).BatterySymbol,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).BatterySymbol = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BatterySymbol",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto).GetProperty("BatterySymbol", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).BatterySendMethodId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).BatterySendMethodId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BatterySendMethodId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto).GetProperty("BatterySendMethodId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).SendMethodName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).SendMethodName = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SendMethodName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto).GetProperty("SendMethodName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);

            // DateSent is a nullable DateOnly, so a JSON null maps to a null value. ScheduleDate
            // in slot 1 is non-nullable, so a JSON null there fails conversion.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateOnly?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).DateSent,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto)obj).DateSent = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DateSent",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto).GetProperty("DateSent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateOnly?), global::System.Type.EmptyTypes, null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);

            // The array order is the order in which the library enumerates members for
            // metadata-based writing.
            return properties;
        }
        /// <summary>
        /// Writes a ScheduledShipmentDto directly, without going through the property array. Member
        /// names come from the PropName_ fields and appear in the order written here. ScheduleLabel
        /// is not among the seven members this handler writes.
        /// </summary>
        private void ScheduledShipmentDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PetContainment.ScheduledShipmentDto value)
        {
            // A null DTO becomes the JSON literal null rather than an empty object, and nothing
            // else is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Example: for Id 5 and DateSent null, the object holds the number 5 under the Id name
            // and a JSON null under the DateSent name, with the other five members in between.
            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WritePropertyName(PropName_scheduleDate);
            // Utf8JsonWriter has no direct method for DateOnly, so the value goes through this
            // context's DateOnly type info, which writes it as a JSON string.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ScheduleDate, DateOnly);
            writer.WriteNumber(PropName_productBatteryId, value.ProductBatteryId);
            // WriteString emits a JSON null when BatterySymbol is null, so the member is always
            // present. SendMethodName below behaves the same way.
            writer.WriteString(PropName_batterySymbol, value.BatterySymbol);
            writer.WriteNumber(PropName_batterySendMethodId, value.BatterySendMethodId);
            writer.WriteString(PropName_sendMethodName, value.SendMethodName);
            writer.WritePropertyName(PropName_dateSent);
            // Through the nullable type info, a null DateSent is written as null, and a present
            // value is written the same way as ScheduleDate.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.DateSent, NullableDateOnly);
            // Closes the object opened above. Every path past the null check must reach this call
            // to keep the writer's depth balanced.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for the <see cref="global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto"/> type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto> AdvancedPetSearchRequestDto => this._AdvancedPetSearchRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto));
    }
}
