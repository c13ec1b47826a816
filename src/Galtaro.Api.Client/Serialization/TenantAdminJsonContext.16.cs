/*
 * Supplies System.Text.Json metadata and a direct writer for two DTO types on this context.
 * AiUsageSummaryDto values are written straight to a Utf8JsonWriter one property at a time, with
 * nullable counts handed to the serializer and nested lists handed to their own handlers.
 * CapabilityEditorDescriptorDto metadata is fetched lazily through Options and cached in a field,
 * while Create_CapabilityEditorDescriptorDto builds that metadata for given options.
 */
#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
using System;
using global::System.Text.Json;
using global::System.Text.Json.Serialization;
using global::System.Text.Json.Serialization.Metadata;
namespace Galtaro.Api.Client.Serialization
{
    public partial class TenantAdminJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private void AiUsageSummaryDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Ai.AiUsageSummaryDto value)
        {
            // A null summary becomes a JSON null literal instead of an empty object, and nothing
            // else is written for it.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // Properties are emitted in the fixed order below, each name taken from a prebuilt
            // PropName_ field.
            writer.WriteStartObject();
            writer.WriteBoolean(PropName_isEnabled, value.IsEnabled);
            writer.WriteString(PropName_period, value.Period);
            writer.WriteString(PropName_planName, value.PlanName);
            // Nullable counts cannot go through WriteNumber, so the name is written first and the
            // serializer with NullableInt32 metadata writes the value; an unset IncludedCredits
            // yields "includedCredits":null, while 40 yields "includedCredits":40.
            writer.WritePropertyName(PropName_includedCredits);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.IncludedCredits, NullableInt32);
            writer.WriteNumber(PropName_creditsBought, value.CreditsBought);
            writer.WriteNumber(PropName_creditsUsed, value.CreditsUsed);
            writer.WritePropertyName(PropName_creditsRemaining);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.CreditsRemaining, NullableInt32);
            writer.WritePropertyName(PropName_percentUsed);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.PercentUsed, NullableInt32);
            writer.WriteBoolean(PropName_isHeld, value.IsHeld);
            writer.WritePropertyName(PropName_topUpCredits);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.TopUpCredits, NullableInt32);
            writer.WritePropertyName(PropName_features);
            // The list handler writes the array value that belongs to the property name written
            // just above.
            ListAiFeatureUsageDtoSerializeHandler(writer, value.Features);
            writer.WritePropertyName(PropName_purchases);
            ListAiCreditPurchaseDtoSerializeHandler(writer, value.Purchases);
            writer.WriteEndObject();
        }
        public JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto> CapabilityEditorDescriptorDto
        {
            // The first read asks Options for the metadata and casts it; the field then holds it,
            // so later reads skip the lookup.
            get => _CapabilityEditorDescriptorDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto));
        }
        private JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto> Create_CapabilityEditorDescriptorDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options resolve a runtime converter for this type, that converter's
            // metadata is kept and the object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto>
                {
                    // Reading builds instances with the parameterless constructor and then sets
                    // properties, since no constructor parameters are described.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CapabilityEditorDescriptorDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = CapabilityEditorDescriptorDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Capabilities.CapabilityEditorDescriptorDto>(options, objectInfo);
                // Default number handling means numbers are neither read from nor written as JSON
                // strings.
                jsonTypeInfo.NumberHandling = default;
            }
            // Both branches mark this context as the resolver that produced the metadata before
            // returning it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0618 // Type or member is obsolete
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
