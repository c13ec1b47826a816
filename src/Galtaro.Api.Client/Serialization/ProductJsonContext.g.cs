#pragma warning disable

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    public partial class ProductJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Metadata for type <see cref="Galtaro.Data.Dto.Products.ProductMaintenanceDto"/>.
        /// </summary>
        public JsonTypeInfo<Galtaro.Data.Dto.Products.ProductMaintenanceDto> ProductMaintenanceDto { get; }
        #region Type metadata initializers

        private JsonTypeInfo<Galtaro.Data.Dto.Products.ProductMaintenanceDto> Create_ProductMaintenanceDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Galtaro.Data.Dto.Products.ProductMaintenanceDto>(options, out JsonTypeInfo<Galtaro.Data.Dto.Products.ProductMaintenanceDto>? jsonTypeInfo))
            {
                JsonObjectInfoValues<Galtaro.Data.Dto.Products.ProductMaintenanceDto> objectInfo = new JsonObjectInfoValues<Galtaro.Data.Dto.Products.ProductMaintenanceDto>
                {
                    ObjectCreator = () => new Galtaro.Data.Dto.Products.ProductMaintenanceDto(),
                    PropertyMetadataInitializer = _ => ProductMaintenanceDtoPropInit(options),
                    ConstructorAttributeProviderFactory = () => typeof(Galtaro.Data.Dto.Products.ProductMaintenanceDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ProductMaintenanceDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<Galtaro.Data.Dto.Products.ProductMaintenanceDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        #endregion
    }
}
