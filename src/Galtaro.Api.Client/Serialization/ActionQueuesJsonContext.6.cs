// System.Text.Json source generator output
#pragma warning disable 219, 162

namespace Galtaro.Api.Client.Serialization
{
    public partial class ActionQueuesJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ActionQueueClaimDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length of seven must equal the number of info blocks that follow; adding
            // or removing a DTO property means changing this size and the indexes below together.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];

            // QueueId is an int. A null Converter lets the options supply the built-in int
            // converter, and default NumberHandling means numbers are read and written as plain
            // JSON numbers, not quoted strings.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // Each getter and setter casts the incoming object straight to ActionQueueClaimDto
                // with no type check, so this metadata is only valid for instances of that exact
                // type. The attribute provider runs reflection lazily, only when attributes on the
                // property are asked for.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).QueueId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).QueueId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "QueueId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto).GetProperty("QueueId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo binds the gathered values to these options. The slot index fixes
            // this property's position in the metadata order.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // QueueName is a string, so unlike the int and DateTime entries it may carry a null at
            // runtime.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).QueueName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).QueueName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "QueueName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto).GetProperty("QueueName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Marking both directions as non-nullable matters only when the options enable
            // RespectNullableAnnotations; then writing a null QueueName or reading a JSON null
            // into it raises an error instead of passing through.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // SourceId is a value type, so no nullability flags follow it.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).SourceId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).SourceId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SourceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto).GetProperty("SourceId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // Title follows the same string pattern as QueueName, including the non-nullable flags
            // set after creation.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).Title,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).Title = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Title",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto).GetProperty("Title", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // UserId is another int property, handled like QueueId.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).UserId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).UserId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "UserId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto).GetProperty("UserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            // UserName is the third string property and also gets the non-nullable flags below.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).UserName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).UserName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "UserName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto).GetProperty("UserName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);
            properties[5].IsGetNullable = false;
            properties[5].IsSetNullable = false;

            // ClaimedTime is a DateTime. With a null Converter, the options' DateTime converter
            // handles parsing and formatting on the metadata path.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).ClaimedTime,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto)obj).ClaimedTime = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ClaimedTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto).GetProperty("ClaimedTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);

            // The returned array lists the seven properties in declaration order: QueueId,
            // QueueName, SourceId, Title, UserId, UserName, ClaimedTime.
            return properties;
        }

        /// <summary>
        /// Writes an ActionQueueClaimDto straight to the writer without going through the property
        /// metadata above. Converters, naming policies or number handling configured on the options
        /// are therefore not consulted here. The property names come from the PropName_ fields, and
        /// the order of the write calls fixes the key order in the output JSON.
        /// </summary>
        private void ActionQueueClaimDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto value)
        {
            // A null DTO becomes a bare JSON null rather than an empty object, and nothing else is
            // written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The int fields are written as JSON numbers; QueueId = 42, for example, yields the
            // pair "queueId-field-name": 42 under whatever name PropName_queueId holds.
            writer.WriteNumber(PropName_queueId, value.QueueId);
            // Utf8JsonWriter.WriteString writes a JSON null when the string value is null, so a
            // null QueueName here produces null, not an error. The nullability flags set in the
            // metadata do not apply on this path.
            writer.WriteString(PropName_queueName, value.QueueName);
            writer.WriteNumber(PropName_sourceId, value.SourceId);
            writer.WriteString(PropName_title, value.Title);
            writer.WriteNumber(PropName_userId, value.UserId);
            writer.WriteString(PropName_userName, value.UserName);
            // The DateTime overload of WriteString formats the value in the ISO 8601 round-trip
            // style. It does not convert the value: a Utc-kind value gets a trailing Z, and an
            // Unspecified-kind value gets no offset.
            writer.WriteString(PropName_claimedTime, value.ClaimedTime);
            // Every WriteStartObject needs this matching end call; leaving it out leaves the
            // writer with an unclosed object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Caches the enum's type info in a backing field on first access. Resolution goes through
        /// Options.GetTypeInfo, which routes back into this context. There is no lock, so
        /// concurrent first reads may each resolve before one assignment wins.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum> ActionQueueClientBehaviorEnum
        {
            get => _ActionQueueClientBehaviorEnum ?? (_ActionQueueClientBehaviorEnum = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum)));
        }

        /// <summary>
        /// A converter registered at runtime on the options takes priority. Only when none is found
        /// is a value-type info built around the library's default enum converter for these
        /// options.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum> Create_ActionQueueClientBehaviorEnum(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum>(options));
            }
            // Recording this context as the originating resolver ties the returned info to this
            // context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lazily cached like the enum property above, resolving ActionQueueColumnDto through the
        /// options on first use.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto> ActionQueueColumnDto
        {
            get => _ActionQueueColumnDto ?? (_ActionQueueColumnDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto)));
        }

        /// <summary>
        /// Builds object metadata for ActionQueueColumnDto unless a runtime custom converter
        /// registered on the options already covers the type.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto> Create_ActionQueueColumnDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto> jsonTypeInfo))
            {
                // The values gathered here describe how to create, populate and fast-write the
                // DTO. CreateObjectInfo below turns them into the type info.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto>
                {
                    // Deserialization builds instances through the public parameterless
                    // constructor and then fills properties through their setters; no constructor
                    // parameters are matched because both parameterized-creation fields are null.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ActionQueueColumnDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = ActionQueueColumnDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                // CreateObjectInfo combines these values with the options into the typed metadata
                // the serializer uses for this DTO.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto>(options, objectInfo);
                // Resetting NumberHandling to default keeps this type from overriding number
                // handling; it applies only to the freshly built info, not to one returned by a
                // runtime custom converter.
                jsonTypeInfo.NumberHandling = default;
            }
            // This runs on both branches, so infos from a runtime custom converter are also tied
            // to this context as their originating resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
