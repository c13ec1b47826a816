/*
 * Supplies System.Text.Json metadata for messaging DTOs so they can be serialized and deserialized
 * without reflecting over their properties at run time. For EntitySendMessageRequestDto, this code
 * builds the property-metadata array used when reading JSON and a direct writer that emits the
 * object to a Utf8JsonWriter. For EntitySendMessageResultDto, it exposes a cached JsonTypeInfo and
 * the factory method that builds it. A Create_ factory ties a type's property initializer and
 * serialize handler together through JsonObjectInfoValues. The public property then obtains the
 * finished metadata through Options.GetTypeInfo, which resolves back through this context, so
 * every lookup shares the options instance owned by the context.
 */
#pragma warning disable

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.Concurrent;
    using global::System.Collections.Immutable;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::System.Text.Encodings.Web;
    using global::System.Linq;

    // Each JsonSerializable attribute registers a root type this context can resolve. The
    // CamelCase policy maps a C# name such as TemplateId to the JSON key templateId, and
    // WriteIndented false makes the output compact with no whitespace between tokens.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(WriteIndented = false, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.PagedConversationsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageThreadDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.ChannelDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.ChannelDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SendMessageDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.CallbackMessageDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageFilterDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.SmsTemplateDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SmsTemplateDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MessageTemplates.ProviderKey))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EmailFromEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EmailSenderOptionsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EmailSenderOptionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendMessageResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendMessageRecipientResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendRecipientDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendJobStatusDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendJobState))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SendChannelEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MessageTemplates.TemplateCategory))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MessageTemplates.TemplateSendContexts))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::System.Int32>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageTypeFlags))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelUpsertDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailSendRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailSendResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailAttachmentDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelPurposeEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelHealthEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailPriorityEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailSendOutcomeEnum))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetPrivateRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailOAuthStartDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetSystemChannelRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetUserDefaultChannelRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetEmailChannelPasswordRequest))]
    public partial class MessagingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        // Builds the six property descriptors for EntitySendMessageRequestDto in declaration
        // order. Each descriptor gives the C# name in PascalCase and leaves JsonPropertyName null,
        // so the options' camelCase policy chooses the JSON key. Each getter and setter is a
        // static lambda that casts the boxed instance, so any object passed in that is not an
        // EntitySendMessageRequestDto raises InvalidCastException. The array is rebuilt on every
        // call, and options is passed in so each CreatePropertyInfo binds to the same
        // JsonSerializerOptions.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] EntitySendMessageRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of infoN blocks below. Adding a property to
            // the DTO means enlarging this array, adding a block, and also writing the property in
            // EntitySendMessageRequestDtoSerializeHandler.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];

            // TemplateId is an int?. A null Converter means the converter for int? comes from the
            // options. A null IgnoreCondition and a null NumberHandling defer to the options'
            // defaults.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto)obj).TemplateId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto)obj).TemplateId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TemplateId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto).GetProperty("TemplateId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<int>), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The index in properties fixes the order of this descriptor in the metadata; for
            // example, properties[0] is TemplateId and properties[5] is ContactIds.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<int>>(options, info0);

            // AdHocBody is a string? with no nullability flags overridden, so a JSON null reads
            // into and writes from it without error.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto)obj).AdHocBody,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto)obj).AdHocBody = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AdHocBody",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto).GetProperty("AdHocBody", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);

            // AdHocCategory is a nullable TemplateCategory. Its wire form, whether number or name,
            // depends on whichever converter the options supply for that enum, because Converter
            // is null here.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.MessageTemplates.TemplateCategory?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto)obj).AdHocCategory,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto)obj).AdHocCategory = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AdHocCategory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto).GetProperty("AdHocCategory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::Galtaro.Data.Dto.MessageTemplates.TemplateCategory>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<global::Galtaro.Data.Dto.MessageTemplates.TemplateCategory>>(options, info2);

            // FromSmsNumber is typed int?, not string. A JSON string value such as "5" is accepted
            // only if the options' NumberHandling allows reading numbers from strings; otherwise
            // deserialization throws.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto)obj).FromSmsNumber,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto)obj).FromSmsNumber = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FromSmsNumber",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto).GetProperty("FromSmsNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<int>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<int>>(options, info3);

            // EmailFrom is a nullable EmailFromEnum, and its JSON form depends on the options'
            // enum handling in the same way as AdHocCategory.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Messaging.EmailFromEnum?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto)obj).EmailFrom,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto)obj).EmailFrom = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EmailFrom",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto).GetProperty("EmailFrom", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::Galtaro.Data.Dto.Messaging.EmailFromEnum>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<global::Galtaro.Data.Dto.Messaging.EmailFromEnum>>(options, info4);

            // ContactIds is a List<int> and is the only collection on this DTO; its element
            // handling comes from the List<int> metadata registered on the class.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto)obj).ContactIds,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto)obj).ContactIds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ContactIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto).GetProperty("ContactIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<int>), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Any earlier CreatePropertyInfo failure would surface before this point, so the
            // nullability flags below are applied only to a fully created descriptor.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<int>>(options, info5);
            // Marking both directions as non-nullable makes ContactIds a non-nullable reference.
            // When the options enable RespectNullableAnnotations, writing a null list or reading a
            // JSON null into it throws a JsonException; without that setting the flags have no
            // effect.
            properties[5].IsGetNullable = false;
            properties[5].IsSetNullable = false;

            // The caller receives the array in the order filled above, and that order is the order
            // in which the metadata lists the properties.
            return properties;
        }

        // Writes EntitySendMessageRequestDto directly, without going through the property
        // descriptors. Its key list and order must therefore stay in step with
        // EntitySendMessageRequestDtoPropInit by hand. A null instance becomes the JSON literal
        // null rather than an empty object.
        private void EntitySendMessageRequestDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Every key is written unconditionally after this, including ones whose values are
            // null. No ignore-condition check happens on this path, so for example a request with
            // only ContactIds set still emits templateId: null.
            writer.WriteStartObject();

            // Keys come from the PropName_ fields, which hold pre-encoded names, so no naming
            // policy or escaping runs per write.
            writer.WritePropertyName(PropName_templateId);
            // A nullable int goes through JsonSerializer.Serialize with the NullableInt32
            // metadata, which writes null when TemplateId has no value and a bare number
            // otherwise.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.TemplateId, NullableInt32);
            // Utf8JsonWriter.WriteString writes the JSON literal null when AdHocBody is null, so
            // the key is still present in the output.
            writer.WriteString(PropName_adHocBody, value.AdHocBody);
            writer.WritePropertyName(PropName_adHocCategory);
            // The nullable enum is written through the NullableTemplateCategory metadata, so it
            // matches whatever form the options chose for TemplateCategory? on the read side.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.AdHocCategory, NullableTemplateCategory);
            writer.WritePropertyName(PropName_fromSmsNumber);
            // FromSmsNumber reuses the same NullableInt32 metadata as TemplateId, so both are
            // written as numbers or null.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.FromSmsNumber, NullableInt32);
            writer.WritePropertyName(PropName_emailFrom);
            // EmailFrom is written through its own nullable-enum metadata and so follows the same
            // enum-format rules as AdHocCategory.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.EmailFrom, NullableEmailFromEnum);
            writer.WritePropertyName(PropName_contactIds);
            // The list is handed to this context's List<int> writer, which shares list formatting
            // with the List<int> root type. What is written for a null ContactIds is decided by
            // that method, not here.
            this.ListInt32SerializeHandler(writer, value.ContactIds);

            // Closes the object opened above. Any early exit between WriteStartObject and this
            // call would leave the writer in an unbalanced state.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Metadata for <see cref="T:Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto> EntitySendMessageResultDto
        {
            // The first read asks the options for the metadata and caches it in the backing field;
            // later reads return the cached value. Concurrent first reads may each call
            // GetTypeInfo, and the last assignment wins. The cast assumes the options return the
            // strongly typed info for this type.
            get => this._EntitySendMessageResultDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto>)this.Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto));
        }

        // Builds the metadata for EntitySendMessageResultDto against the given options. It returns
        // either the info for a custom converter registered at run time or the object metadata
        // assembled below.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto> Create_EntitySendMessageResultDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options carry a converter for EntitySendMessageResultDto, the helper returns
            // that info and the whole object-metadata block is skipped. In that case neither the
            // property initializer nor the serialize handler is used.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto> jsonTypeInfo))
            {
                // The DTO is created through its public parameterless constructor, so
                // ObjectWithParameterizedConstructorCreator and the constructor-parameter
                // initializer stay null.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MessagingJsonContext.EntitySendMessageResultDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = this.EntitySendMessageResultDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // CreateObjectInfo combines the values above with the options into a typed
                // JsonTypeInfo.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto>(options, objectInfo);
                // A null NumberHandling makes this type defer to the options' NumberHandling
                // setting instead of overriding it.
                jsonTypeInfo.NumberHandling = null;
            }

            // The resolver is stamped on both paths, including the custom-converter one, so the
            // options can tell that this context produced the info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
