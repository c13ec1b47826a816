/*
 * Writes SubscriptionItemDto values as JSON objects and supplies type metadata for
 * SubscriptionLineDto, both as part of a partial JsonSerializerContext. The item handler emits
 * every property in a fixed order and hands Mode, SetupPrice and Tiers to other type infos and
 * handlers of the same context. The SubscriptionLineDto property caches whatever metadata Options
 * resolves for that type.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.TenantAdmin;

namespace Galtaro.Api.Client.Serialization;

public partial class TenantAdminJsonContext : JsonSerializerContext
{
    private void SubscriptionItemDtoSerializeHandler(Utf8JsonWriter writer, SubscriptionItemDto? value)
    {
        // A null item becomes a JSON null rather than an empty object, and the early return skips
        // every property write.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteString(PropName_key, value.Key);
        writer.WriteString(PropName_name, value.Name);
        writer.WriteString(PropName_description, value.Description);
        writer.WriteString(PropName_includedNote, value.IncludedNote);
        writer.WriteString(PropName_pricingUrl, value.PricingUrl);
        writer.WritePropertyName(PropName_mode);
        // Mode is written through its own type info, so that type's converter decides how the
        // pricing mode is encoded.
        JsonSerializer.Serialize(writer, value.Mode, SubscriptionPricingMode);
        writer.WriteString(PropName_quantityLabel, value.QuantityLabel);
        writer.WriteString(PropName_unitLabel, value.UnitLabel);
        writer.WriteNumber(PropName_defaultQuantity, value.DefaultQuantity);
        writer.WriteNumber(PropName_minQuantity, value.MinQuantity);
        writer.WriteNumber(PropName_defaultTier, value.DefaultTier);
        writer.WritePropertyName(PropName_setupPrice);
        // The nullable decimal type info writes a missing setup price as JSON null instead of a
        // number.
        JsonSerializer.Serialize(writer, value.SetupPrice, NullableDecimal);
        writer.WritePropertyName(PropName_tiers);
        ListSubscriptionTierDtoSerializeHandler(writer, value.Tiers);
        writer.WriteEndObject();
    }

    public JsonTypeInfo<SubscriptionLineDto> SubscriptionLineDto
    {
        // The first read stores the resolved info, and later reads return that same instance
        // without asking Options again.
        get => _SubscriptionLineDto ??= (JsonTypeInfo<SubscriptionLineDto>)Options.GetTypeInfo(typeof(SubscriptionLineDto))!;
    }

    private JsonTypeInfo<SubscriptionLineDto> Create_SubscriptionLineDto(JsonSerializerOptions options)
    {
        // When the options hold a runtime custom converter for this type, that converter's info is
        // used and the object metadata below is never built.
        if (!TryGetTypeInfoForRuntimeCustomConverter<SubscriptionLineDto>(options, out JsonTypeInfo<SubscriptionLineDto> jsonTypeInfo))
        {
            JsonObjectInfoValues<SubscriptionLineDto> objectInfo = new JsonObjectInfoValues<SubscriptionLineDto>
            {
                ObjectCreator = () => new SubscriptionLineDto(){ },
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => SubscriptionLineDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => typeof(SubscriptionLineDto).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.EmptyTypes),
                SerializeHandler = SubscriptionLineDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<SubscriptionLineDto>(options, objectInfo);
            // A null NumberHandling leaves number handling to the serializer options.
            jsonTypeInfo.NumberHandling = null;
        }
        // Both branches record this context as the resolver that produced the info.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
