/*
 * Supplies System.Text.Json with the serialization metadata for CommissionDto under this context's
 * options. A converter found in the options at runtime takes precedence; otherwise object metadata
 * is assembled from a parameterless constructor, property metadata built on demand, and a direct
 * write routine. Either way, the result is tagged with this context before it is returned.
 */
#nullable disable
#pragma warning disable CS9113 // Unused constructor parameter.

namespace Galtaro.Api.Client.Serialization
{
    public partial class LookupAdminJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.CommissionDto> Create_CommissionDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options supply a converter for CommissionDto, its type info is used and the
            // object metadata below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Orders.CommissionDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.CommissionDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Orders.CommissionDto>
                {
                    // Reading creates an empty instance first and then assigns each property.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Orders.CommissionDto(),
                    PropertyMetadataInitializer = _ => CommissionDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.CommissionDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = CommissionDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Orders.CommissionDto>(options, objectInfo);
                // A null value means the number handling set in the options applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // This is set on both paths so the type info always records this context as its
            // source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
