/*
 * Provides System.Text.Json metadata and direct-write serializers for the pet photo list DTO and
 * the pet photo upload result DTO, plus cached accessors for the upload result and auth result
 * type infos. Each Create_ method first checks whether the options hold a runtime custom converter
 * for the type. If not, it builds object metadata from three parts: a parameterless-constructor
 * factory, a lazy property initializer and a serialize handler. The property initializers return
 * fixed-order getter/setter descriptors that the library uses when it reads or writes through
 * metadata. The serialize handlers write the same members straight to a Utf8JsonWriter using the
 * PropName_ fields, and pass nested values to the list and photo handlers.
 */
#pragma warning disable CS1591

namespace Galtaro.Api.Client.Serialization
{
    public partial class ConsumerAccountJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the JsonTypeInfo for ConsumerPetPhotosDto against the given options. Both
        /// branches end by tagging the info with this context, so the caller always gets an info
        /// whose OriginatingResolver is this instance.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto> Create_ConsumerPetPhotosDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When a custom converter for ConsumerPetPhotosDto is registered in the options, the
            // converter-backed info is used as returned and no object metadata, property list or
            // serialize handler from this method is attached.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto>
                {
                    // Deserialization creates an empty instance through the parameterless
                    // constructor and then fills it through the property setters, so the DTO must
                    // keep an accessible parameterless constructor and settable properties.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto(),
                    PropertyMetadataInitializer = _ => ConsumerPetPhotosDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ConsumerPetPhotosDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto>(options, objectInfo);
                // A null NumberHandling sets no per-type override, so numbers in this DTO follow
                // whatever number handling the options specify.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set after either branch so the info, whether converter-backed or built here, reports
            // this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ConsumerPetPhotosDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of entries filled below; a fifth property
            // would need both a larger array and a new slot, or the index assignment would throw.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto)obj).PetId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto)obj).PetId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PetId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto).GetProperty("PetId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            // CreatePropertyInfo binds the descriptor to the options, which resolve the int
            // converter because Converter is null.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto)obj).PetName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto)obj).PetName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PetName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto).GetProperty("PetName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // Marking PetName non-nullable for both get and set matters only when the options
            // enforce nullable annotations; then writing or reading a null PetName throws instead
            // of passing null through.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto)obj).Photos,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto)obj).Photos = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Photos",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto).GetProperty("Photos", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            // The list converter is resolved from the options, so each element uses whatever
            // ConsumerPetPhotoDto metadata those options supply.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto>>(options, info2);
            // Photos carries the same non-nullable flags as PetName, so under nullable enforcement
            // a JSON null for the list is rejected rather than stored.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto)obj).RemainingUploads,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto)obj).RemainingUploads = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RemainingUploads",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto).GetProperty("RemainingUploads", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            // RemainingUploads is a plain int with no number-handling override, so a quoted number
            // such as "2" is read only if the options allow reading numbers from strings.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            return properties;
        }

        /// <summary>
        /// Writes a ConsumerPetPhotosDto without consulting the property metadata above. Any member
        /// added to or renamed in ConsumerPetPhotosDtoPropInit must be mirrored here in the same
        /// order, or the two write paths produce different JSON.
        /// </summary>
        private void ConsumerPetPhotosDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto? value)
        {
            // A null DTO becomes the JSON literal null rather than an empty object, and no
            // property names are written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Names come from the PropName_ fields, not from the PropertyName strings above. The
            // output order is fixed: id, name, photos, remaining uploads.
            writer.WriteNumber(PropName_petId, value.PetId);
            // WriteString with a null string writes a JSON null value for the name; the
            // non-nullable flags set in the initializer are not checked on this path.
            writer.WriteString(PropName_petName, value.PetName);
            // The name is written on its own because the value is an array produced by another
            // handler, which must write exactly one JSON value right after it.
            writer.WritePropertyName(PropName_photos);
            // The list handler is responsible for the whole array value, including the case where
            // Photos is null.
            ListConsumerPetPhotoDtoSerializeHandler(writer, value.Photos);
            writer.WriteNumber(PropName_remainingUploads, value.RemainingUploads);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto> ConsumerPetPhotoUploadResultDto
        {
            // The first read asks Options.GetTypeInfo for the type, casts the result and stores it
            // in the backing field, so later reads return the same instance without another
            // lookup. Two threads reading at once may both run the lookup, and the later
            // assignment wins.
            get => _ConsumerPetPhotoUploadResultDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto));
        }

        /// <summary>
        /// Same pattern as Create_ConsumerPetPhotosDto, applied to the upload result DTO. The
        /// converter check still comes first, and OriginatingResolver is set on both branches.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto> Create_ConsumerPetPhotoUploadResultDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A registered custom converter replaces all of the object metadata below, including
            // the direct-write handler.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto>
                {
                    // The upload result is built empty and filled through setters, so its
                    // parameterless constructor must stay accessible.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto(),
                    PropertyMetadataInitializer = _ => ConsumerPetPhotoUploadResultDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ConsumerPetPhotoUploadResultDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto>(options, objectInfo);
                // No per-type number override; the options decide number handling.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ConsumerPetPhotoUploadResultDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Three slots for Success, Message and Photo; the length and the filled indexes must
            // stay in step.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto)obj).Success,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto)obj).Success = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Success",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto).GetProperty("Success", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            // Success uses the options' bool converter, so only JSON true or false are read by
            // default.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto)obj).Message,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto)obj).Message = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Message",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto).GetProperty("Message", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            // Unlike PetName, Message gets no nullability flags, so a null Message is accepted and
            // written even when the options enforce nullable annotations.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto)obj).Photo,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto)obj).Photo = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Photo",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto).GetProperty("Photo", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            // The nested Photo converter comes from the options; Photo also gets no nullability
            // flags, so a null Photo passes through.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto>(options, info2);

            return properties;
        }

        /// <summary>
        /// Direct writer for the upload result; like the photos handler, it must track
        /// ConsumerPetPhotoUploadResultDtoPropInit member for member and in the same order.
        /// </summary>
        private void ConsumerPetPhotoUploadResultDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoUploadResultDto? value)
        {
            // A null result writes JSON null and stops before any property is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Output order is success flag, message, then the nested photo object.
            writer.WriteBoolean(PropName_success, value.Success);
            // A null Message is written as a JSON null value.
            writer.WriteString(PropName_message, value.Message);
            // The name is written first so the nested photo handler writes only the value that
            // belongs to it.
            writer.WritePropertyName(PropName_photo);
            // The photo handler writes either a full photo object or null, which completes the
            // Photo property before the object is closed.
            ConsumerPetPhotoDtoSerializeHandler(writer, value.Photo);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::Galtaro.Data.Dto.Security.AuthResultDto"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.AuthResultDto> AuthResultDto
        {
            // Same lazy caching as the upload result accessor: the first read resolves
            // AuthResultDto through Options.GetTypeInfo and stores the cast result, and later
            // reads reuse the stored info.
            get => _AuthResultDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.AuthResultDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Security.AuthResultDto));
        }
    }
}
