#pragma warning disable CS8618, CS0219 // Non-nullable field is uninitialized. Variable is assigned but its value is never used
#nullable disable annotations // Nullable annotations on nested member types are ignored by the source generator

namespace Galtaro.Api.Client.Serialization
{
    public partial class PetContainmentJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private void PetBatteryPlanSummaryDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, ((global::Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto)value).Id);
            writer.WritePropertyName(PropName_startDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, ((global::Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto)value).StartDate, DateOnly);
            writer.WritePropertyName(PropName_endDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, ((global::Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto)value).EndDate, DateOnly);
            writer.WriteNumber(PropName_shipmentCount, ((global::Galtaro.Data.Dto.PetContainment.PetBatteryPlanSummaryDto)value).ShipmentCount);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetDetailDto> PetDetailDto
        {
            get => _PetDetailDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetDetailDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PetContainment.PetDetailDto));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetDetailDto> Create_PetDetailDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PetContainment.PetDetailDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetDetailDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PetContainment.PetDetailDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PetContainment.PetDetailDto>()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.PetContainment.PetDetailDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PetDetailDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.PetContainment.PetDetailDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = PetDetailDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PetContainment.PetDetailDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
