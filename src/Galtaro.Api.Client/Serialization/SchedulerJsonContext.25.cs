/*
 * Builds the System.Text.Json metadata the serializer uses to read and write WorkDayPlanDto.
 * Create_WorkDayPlanDto first defers to any converter registered in the options. Otherwise it
 * describes the object: how to construct it and which write handler to use. It leaves property
 * discovery to WorkDayPlanDtoPropInit, which runs later with the same options. That method returns
 * eight property descriptors, each pairing a typed getter and setter with a name and a reflection
 * lookup used only when attributes are requested. In both branches the resulting type info is tied
 * back to this context as its originating resolver.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client.Serialization
{
    public partial class SchedulerJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Called with the options in effect, and returns the JsonTypeInfo the serializer keeps for
        /// WorkDayPlanDto under those options.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto> Create_WorkDayPlanDto(JsonSerializerOptions options)
        {
            // When the options hold a converter that handles WorkDayPlanDto, that converter takes
            // over and jsonTypeInfo comes back already filled, so none of the object metadata
            // below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto> jsonTypeInfo))
            {
                // PropertyMetadataInitializer captures options in a lambda, so the property array
                // is produced only when the serializer first asks for it, not while this type info
                // is created.
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto>
                {
                    // Reading starts from a parameterless instance and then assigns each JSON
                    // property through the setters defined in WorkDayPlanDtoPropInit. The
                    // constructor lookup on the next lines accepts a public or non-public
                    // parameterless instance constructor and is used only for its attributes.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto(),
                    PropertyMetadataInitializer = _ => WorkDayPlanDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = WorkDayPlanDtoSerializeHandler
                };

                // Combines the object description with the options; property descriptors are still
                // pending at this point because of the lazy initializer above.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto>(options, objectInfo);
                // Null means no per-type override, so number handling falls back to
                // JsonSerializerOptions.NumberHandling.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so even converter-backed metadata reports this context as the
            // resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Array index order fixes the order in which properties are handled on the metadata-driven
        /// path: EntityId, Date, IsOff, Start, End, StartLocation, EndLocation, Source.
        /// </summary>
        private static JsonPropertyInfo[] WorkDayPlanDtoPropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of descriptors assigned below; with length 8, an
            // assignment to properties[8] would throw IndexOutOfRangeException.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[8];

            // Converter null means the int converter is resolved from the options.
            // JsonPropertyName null means the JSON name is derived from PropertyName through any
            // naming policy, so under a camel-case policy "EntityId" is written as "entityId".
            JsonPropertyInfoValues<int> info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).EntityId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).EntityId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto).GetProperty("EntityId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // CreatePropertyInfo binds the descriptor to these options; the getter and setter cast
            // the boxed object back to WorkDayPlanDto, so they assume the owning instance is that
            // type.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            // DateOnly has no Converter set here, so it goes through the converter the options
            // supply for DateOnly.
            JsonPropertyInfoValues<global::System.DateOnly> info1 = new JsonPropertyInfoValues<global::System.DateOnly>
            {
                // AttributeProviderFactory finds the property by both name and exact type. If Date
                // is renamed or retyped without updating the string and typeof, GetProperty
                // returns null and the property's attributes are no longer available.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).Date,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).Date = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Date",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto).GetProperty("Date", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateOnly), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            // IgnoreCondition null leaves the decision to the options' DefaultIgnoreCondition, so
            // under WhenWritingDefault an IsOff of false is left out of the output.
            JsonPropertyInfoValues<bool> info2 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).IsOff,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).IsOff = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsOff",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto).GetProperty("IsOff", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // For DateTime?, a JSON null reads as null, and a null Start is written as JSON null
            // unless the options' DefaultIgnoreCondition skips nulls.
            JsonPropertyInfoValues<global::System.DateTime?> info3 = new JsonPropertyInfoValues<global::System.DateTime?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).Start,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).Start = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Start",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto).GetProperty("Start", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime?), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            // End mirrors Start in type and handling. Nothing in this metadata checks that End
            // falls after Start or that both are set together.
            JsonPropertyInfoValues<global::System.DateTime?> info4 = new JsonPropertyInfoValues<global::System.DateTime?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).End,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).End = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "End",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto).GetProperty("End", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime?), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            // OptimizerPointDto's own metadata is resolved through the options' resolver chain, so
            // that type must be resolvable there for StartLocation to serialize.
            JsonPropertyInfoValues<OptimizerPointDto> info5 = new JsonPropertyInfoValues<OptimizerPointDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).StartLocation,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).StartLocation = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StartLocation",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto).GetProperty("StartLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(OptimizerPointDto), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            // EndLocation shares OptimizerPointDto with StartLocation, so both use the same
            // resolved type metadata and converter.
            JsonPropertyInfoValues<OptimizerPointDto> info6 = new JsonPropertyInfoValues<OptimizerPointDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).EndLocation,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).EndLocation = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EndLocation",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto).GetProperty("EndLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(OptimizerPointDto), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            // Source is the only reference-typed string property; its nullability is set
            // explicitly after creation below.
            JsonPropertyInfoValues<string> info7 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).Source,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto)obj).Source = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Source",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto).GetProperty("Source", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // The generic overload returns JsonPropertyInfo, which lets the nullability flags on
            // the following lines be assigned.
            properties[7] = JsonMetadataServices.CreatePropertyInfo<string>(options, info7);
            // With IsGetNullable false, serializing a null Source throws JsonException when the
            // options' RespectNullableAnnotations is enabled; when it is disabled the flag has no
            // effect.
            properties[7].IsGetNullable = false;
            // With IsSetNullable false, reading a JSON null into Source throws JsonException under
            // RespectNullableAnnotations; otherwise the null is assigned.
            properties[7].IsSetNullable = false;

            // The serializer reads this array as the type's complete property list, so any DTO
            // property without a descriptor here is neither written nor read.
            return properties;
        }
    }
}
