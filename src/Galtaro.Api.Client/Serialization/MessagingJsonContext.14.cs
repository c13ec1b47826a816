/*
 * Supplies System.Text.Json metadata and a direct write path for email messaging DTOs inside a
 * shared serializer context. The upsert handler writes each property in a fixed order. It hands
 * enums and nullable integers to their own type infos and collections to sibling handlers. The
 * EmailMessageDto accessor caches the type info it resolves through Options. Creating that info
 * builds object metadata unless a runtime custom converter is found, then marks this context as
 * its originating resolver.
 */
#pragma warning disable CS0162

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.CodeDom.Compiler;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Security.Cryptography;
    using global::System.Text;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    public partial class MessagingJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Writes the DTO straight to the writer using pre-encoded property-name fields shared
        /// across the context, so no name lookup happens per property; a null value becomes JSON
        /// null instead of an empty object.
        /// </summary>
        private void EmailChannelUpsertDtoSerializeHandler(System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Messaging.Email.EmailChannelUpsertDto value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_address, value.Address);
            writer.WriteString(PropName_displayName, value.DisplayName);
            writer.WritePropertyName(PropName_providerType);
            // Enums go through their own type info so whatever converter the options apply to each
            // enum decides its JSON form.
            System.Text.Json.JsonSerializer.Serialize<global::Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum>(writer, value.ProviderType, EmailProviderEnum);
            writer.WritePropertyName(PropName_stream);
            System.Text.Json.JsonSerializer.Serialize<global::Galtaro.Data.Dto.Messaging.Email.EmailStreamEnum>(writer, value.Stream, EmailStreamEnum);
            writer.WritePropertyName(PropName_ownerUserId);
            // The NullableInt32 info writes null when OwnerUserId has no value, so the key is
            // present either way.
            System.Text.Json.JsonSerializer.Serialize<int?>(writer, value.OwnerUserId, NullableInt32);
            writer.WritePropertyName(PropName_settings);
            // Settings and Secrets reuse the same dictionary handler, giving both maps identical
            // output rules.
            DictionaryStringStringSerializeHandler(writer, value.Settings);
            writer.WritePropertyName(PropName_secrets);
            DictionaryStringStringSerializeHandler(writer, value.Secrets);
            // Emitted as a literal true or false, never null.
            writer.WriteBoolean(PropName_allowAutomatedMail, value.AllowAutomatedMail);
            writer.WritePropertyName(PropName_dailyCap);
            System.Text.Json.JsonSerializer.Serialize<int?>(writer, value.DailyCap, NullableInt32);
            writer.WritePropertyName(PropName_pacingPerHour);
            System.Text.Json.JsonSerializer.Serialize<int?>(writer, value.PacingPerHour, NullableInt32);
            writer.WritePropertyName(PropName_defaultBcc);
            // List properties go to the typed list handlers rather than the generic serializer.
            ListStringSerializeHandler(writer, value.DefaultBcc);
            writer.WritePropertyName(PropName_monitorUserIds);
            ListInt32SerializeHandler(writer, value.MonitorUserIds);
            // No property is skipped for null or default values, so the object always carries all
            // thirteen keys.
            writer.WriteEndObject();
        }

        public JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto> EmailMessageDto
        {
            // The ??= keeps the first resolved info, so later reads skip the Options lookup.
            get => _EmailMessageDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto> Create_EmailMessageDto(JsonSerializerOptions options)
        {
            // When the options carry a converter for this type, that converter's type info is used
            // and the object metadata below is not built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => EmailMessageDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto).GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, System.Array.Empty<Type>(), null),
                    SerializeHandler = EmailMessageDtoSerializeHandler,
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto>(options, objectInfo);
                // A null NumberHandling leaves number handling to the options.
                jsonTypeInfo.NumberHandling = null;
                jsonTypeInfo.PolymorphismOptions = new();
            }
            // Set on both paths, so even converter-backed info reports this context as its
            // resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
