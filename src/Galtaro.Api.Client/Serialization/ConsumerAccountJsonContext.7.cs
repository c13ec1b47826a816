#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS8785 // Generator produced an unhandled recommendation

namespace Galtaro.Api.Client.Serialization
{
    public partial class ConsumerAccountJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Writes one reset-completion object directly to the writer, so JSON output does not
        /// depend on per-property metadata for this type.
        /// </summary>
        private void ConsumerPasswordResetCompleteDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetCompleteDto? value)
        {
            // A null DTO becomes the JSON literal null rather than an empty object, and nothing
            // else is written for it.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Fields are written in a fixed order: token, shortCode, challenge, code, newPassword.
            // A consumer that reads this JSON in order sees that sequence.
            writer.WriteStartObject();
            // Utf8JsonWriter.WriteString writes JSON null when the string is null, so a missing
            // Token still gives the property with a null value.
            writer.WriteString(PropName_token, value.Token);
            writer.WriteString(PropName_shortCode, value.ShortCode);
            // Challenge is a nullable Guid, which has no direct WriteString overload, so the name
            // is written first and the value is handed to the serializer with the NullableGuid
            // metadata. It becomes null when empty, otherwise a Guid string.
            writer.WritePropertyName(PropName_challenge);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Challenge, NullableGuid);
            // Code and NewPassword go out as plain strings, and each becomes a JSON null when its
            // value is null.
            writer.WriteString(PropName_code, value.Code);
            writer.WriteString(PropName_newPassword, value.NewPassword);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Typed metadata for the password-reset request DTO, used when serializing it through this
        /// context.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto> ConsumerPasswordResetRequestDto
        {
            // The first read asks Options for the type info and caches the cast result in the
            // backing field, so later reads skip the lookup. The cast relies on Options returning
            // metadata for exactly this type.
            get => _ConsumerPasswordResetRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto));
        }

        /// <summary>
        /// Builds the metadata for the reset request. The options passed in are captured by the
        /// property initializer below, so property infos are created against the same options as
        /// the object info.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto> Create_ConsumerPasswordResetRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options carry a runtime converter for this type, the out value already
            // holds usable metadata and the object description below is skipped. On either path
            // jsonTypeInfo is non-null after this block.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto>? jsonTypeInfo))
            {
                // Creation goes through the public parameterless constructor. There is no
                // parameterized-constructor path, so every JSON property is applied through its
                // setter after construction.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ConsumerPasswordResetRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ConsumerPasswordResetRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                // CreateObjectInfo combines the creator, the lazy property initializer and the
                // serialize handler into one JsonTypeInfo for these options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling leaves number handling to whatever the options specify
                // instead of fixing it for this type.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both paths, including the converter path, so the returned metadata always
            // records this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns one property info per serialized member. It runs only when the property list is
        /// first needed, through the PropertyMetadataInitializer delegate.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ConsumerPasswordResetRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of members filled below. Here Identifier is
            // the only one, at index 0.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];
            // Identifier is typed string?, while the setter uses value! to assign into the
            // non-nullable property without a compiler warning. Its JSON name is left null, so the
            // naming policy in the options decides it.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto)obj).Identifier,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto)obj).Identifier = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Identifier",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto).GetProperty("Identifier", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // The property info takes its converter from the options because Converter is null in
            // the values above.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info0);
            // Marking both directions non-nullable lets the serializer reject a null Identifier
            // when the options enforce nullable annotations. Without those options the flags have
            // no visible effect.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            return properties;
        }

        /// <summary>
        /// Fast write path for the reset request: a null DTO gives JSON null, otherwise a
        /// one-property object.
        /// </summary>
        private void ConsumerPasswordResetRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPasswordResetRequestDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // A null Identifier is written as a JSON null value under the identifier name.
            writer.WriteString(PropName_identifier, value.Identifier);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Typed metadata for a single pet photo, used directly and for any member of this type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto> ConsumerPetPhotoDto
        {
            // Resolved once through Options and cached in the backing field, in the same way as
            // the other accessors.
            get => _ConsumerPetPhotoDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto));
        }

        /// <summary>
        /// Same construction as the reset request: the converter check first, then parameterless
        /// creation, the lazy property list and the fast serialize handler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto> Create_ConsumerPetPhotoDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime converter registered in the options takes priority, and the object
            // metadata below is then never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto>? jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ConsumerPetPhotoDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ConsumerPetPhotoDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                // The resulting metadata describes seven properties, listed by
                // ConsumerPetPhotoDtoPropInit when first needed.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // Recorded on both the converter path and the object path, so callers can trace either
            // result back to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lists the pet photo's seven members in declaration order: DocumentId, PetId, Name, Url,
        /// ThumbnailUrl, CreateTime and AddedByCustomer.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ConsumerPetPhotoDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Seven slots, filled at indexes 0 through 6. Adding or removing a member means
            // changing this length and the index assignments together.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];
            // DocumentId is an int, so it has no null case and needs no nullability flags.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).DocumentId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).DocumentId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DocumentId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // The int converter comes from the options, and the number handling of the options
            // applies because NumberHandling is null.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).PetId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).PetId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PetId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto).GetProperty("PetId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
            // Name is the only string member of this type whose nullability is restricted, through
            // the flags set after it is created.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).Name,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);
            // Under options that enforce nullable annotations, a null Name is rejected both when
            // reading and when writing. Url and ThumbnailUrl keep the default nullability.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).Url,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).Url = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Url",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto).GetProperty("Url", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Url has no nullability flags set, so a null value passes through like any nullable
            // reference.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info3);
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).ThumbnailUrl,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).ThumbnailUrl = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ThumbnailUrl",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto).GetProperty("ThumbnailUrl", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info4);
            // CreateTime is a DateTime value. Its text format comes from the converter in the
            // options on the metadata path.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).CreateTime,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).CreateTime = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CreateTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto).GetProperty("CreateTime", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // CreateTime has no null case, so no nullability flags are needed for it.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info5);
            // AddedByCustomer maps to a JSON true or false value.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).AddedByCustomer,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto)obj).AddedByCustomer = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AddedByCustomer",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto).GetProperty("AddedByCustomer", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info6);
            // The array order matches the write order in ConsumerPetPhotoDtoSerializeHandler, so
            // both paths give the same property sequence.
            return properties;
        }

        /// <summary>
        /// Writes one pet photo straight to the writer. A null DTO gives JSON null; otherwise an
        /// object with seven properties.
        /// </summary>
        private void ConsumerPetPhotoDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotoDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // WriteNumber emits the int IDs as JSON numbers, not as strings.
            writer.WriteNumber(PropName_documentId, value.DocumentId);
            writer.WriteNumber(PropName_petId, value.PetId);
            // Name, Url and ThumbnailUrl go out through WriteString, so any null value is written
            // as a JSON null.
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_url, value.Url);
            writer.WriteString(PropName_thumbnailUrl, value.ThumbnailUrl);
            // The WriteString overload for DateTime writes an ISO 8601 string, with the offset or
            // Z included according to the value's Kind.
            writer.WriteString(PropName_createTime, value.CreateTime);
            // The flag is written as a JSON boolean literal, and the closing call below ends the
            // object opened for this photo.
            writer.WriteBoolean(PropName_addedByCustomer, value.AddedByCustomer);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Typed metadata for the pet photo list DTO, resolved on first use like the other
        /// accessors.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto> ConsumerPetPhotosDto
        {
            // Cached after the first lookup. The cast requires that Options returns metadata for
            // exactly this type.
            get => _ConsumerPetPhotosDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ConsumerAccounts.ConsumerPetPhotosDto));
        }
    }
}
