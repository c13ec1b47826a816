/*
 * Supplies System.Text.Json metadata for CustomerPaymentAccountDto as part of a serializer
 * context. The property builds the metadata from the context's Options once and caches it. The
 * factory uses a custom converter registered in those options when there is one. Otherwise it
 * describes the type as an object made through its parameterless constructor, with generated
 * property metadata and a fast-path serialize handler.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Api.Client.Serialization {
    public partial class EntityJsonContext : JsonSerializerContext, IJsonTypeInfoResolver {
        private JsonTypeInfo<CustomerPaymentAccountDto> _customerPaymentAccountDto;

        public JsonTypeInfo<CustomerPaymentAccountDto> CustomerPaymentAccountDto {
            get {
                // Built on first read; later reads return the cached instance.
                return _customerPaymentAccountDto ??= Create_CustomerPaymentAccountDto(Options);
            }
        }

        private JsonTypeInfo<CustomerPaymentAccountDto> Create_CustomerPaymentAccountDto(JsonSerializerOptions options) {
            JsonTypeInfo<CustomerPaymentAccountDto> jsonTypeInfo4;
            // When the options supply a converter for this type, its metadata is used and the
            // object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<CustomerPaymentAccountDto>(options, out jsonTypeInfo4)) {
                JsonObjectInfoValues<CustomerPaymentAccountDto> info = new JsonObjectInfoValues<CustomerPaymentAccountDto> {
                    ObjectCreator = () => {
                        return new();
                    },
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = (JsonSerializerContext _) => {
                        return CustomerPaymentAccountDtoPropInit(options);
                    },
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => {
                        // Looks up the parameterless constructor, public or not, so that
                        // attributes placed on it can be read.
                        return typeof(CustomerPaymentAccountDto).GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
                    },
                    SerializeHandler = CustomerPaymentAccountDtoSerializeHandler,
                    TypeClassifierFactory = null
                };
                jsonTypeInfo4 = JsonMetadataServices.CreateObjectInfo<CustomerPaymentAccountDto>(options, info);
                jsonTypeInfo4.NumberHandling = null;
                // An empty options object declares no derived types for polymorphic handling.
                jsonTypeInfo4.PolymorphismOptions = new();
            }

            // This runs in both branches, so the returned metadata always names this context as
            // its resolver.
            jsonTypeInfo4.OriginatingResolver = this;
            return jsonTypeInfo4;
        }
    }
}
