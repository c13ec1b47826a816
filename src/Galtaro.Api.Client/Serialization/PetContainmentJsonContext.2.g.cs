#nullable enable

#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS8601 // Possible null reference assignment.
#pragma warning disable CS8602 // Dereference of a possibly null reference.
#pragma warning disable CS8604 // Possible null reference argument.
#pragma warning disable CS8620 // Argument cannot be used for parameter due to differences in the nullability of reference types.
#pragma warning disable CS8714 // The type cannot be used as type parameter in the generic type or method. Nullability of type argument doesn't match 'notnull' constraint.

namespace Galtaro.Api.Client.Serialization
{
    public partial class PetContainmentJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private void RenewBatteryPlanDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_planId, value.PlanId);
            writer.WritePropertyName(PropName_deliveryMethod);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.DeliveryMethod, this.BatteryDeliveryMethodEnum);
            writer.WriteNumber(PropName_orderId, value.OrderId);
            writer.WriteString(PropName_petName, value.PetName);
            writer.WritePropertyName(PropName_startDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.StartDate, this.DateOnly);
            writer.WritePropertyName(PropName_endDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.EndDate, this.DateOnly);
            writer.WritePropertyName(PropName_newStartDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.NewStartDate, this.DateOnly);
            writer.WritePropertyName(PropName_newEndDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.NewEndDate, this.DateOnly);
            writer.WriteNumber(PropName_productId, value.ProductId);
            writer.WriteString(PropName_sku, value.Sku);
            writer.WriteNumber(PropName_price, value.Price);
            writer.WriteString(PropName_description, value.Description);
            writer.WriteEndObject();
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto> RenewBatteryPlanModelDto => _RenewBatteryPlanModelDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto> Create_RenewBatteryPlanModelDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => RenewBatteryPlanModelDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.RenewBatteryPlanModelDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = RenewBatteryPlanModelDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0162 // Unreachable code
#pragma warning restore CS0219 // Variable assigned but never used
#pragma warning restore CS8601 // Possible null reference assignment.
#pragma warning restore CS8602 // Dereference of a possibly null reference.
#pragma warning restore CS8604 // Possible null reference argument.
#pragma warning restore CS8620 // Argument cannot be used for parameter due to differences in the nullability of reference types.
#pragma warning restore CS8714 // The type cannot be used as type parameter in the generic type or method. Nullability of type argument doesn't match 'notnull' constraint.
