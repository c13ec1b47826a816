/*
 * Describes RecurringProcessLineDto's twelve properties to System.Text.Json and writes that DTO
 * straight to a Utf8JsonWriter, as part of the partial RecurringJsonContext.
 * RecurringProcessLineDtoPropInit builds one JsonPropertyInfo per property, each with static
 * getter and setter delegates and a reflection-based lookup for the property's attributes, and
 * marks the string and list properties as non-nullable. RecurringProcessLineDtoSerializeHandler
 * does not consult that metadata: it emits the same twelve properties in the same order, passing
 * nullable integers to the NullableInt32 type info and string lists to ListStringSerializeHandler.
 * A lazily cached accessor also returns the type info for RecurringProcessPreviewDto from the
 * context's Options.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Api.Client.Serialization
{
    public partial class RecurringJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns metadata for RecurringProcessLineDto's serialized properties, which the
        /// serializer uses for reading and for any writing that does not go through the handler
        /// below. The options passed in go to every CreatePropertyInfo call, so all twelve
        /// properties are bound to the same options instance.
        /// </summary>
        private static JsonPropertyInfo[] RecurringProcessLineDtoPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of slots filled below: an index past 11 would
            // throw IndexOutOfRangeException, and a slot left unfilled would stay null.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[12];

            // Every JsonPropertyInfoValues block has the same shape. The getter and setter cast
            // the boxed object to RecurringProcessLineDto, so they throw InvalidCastException if
            // given any other type. PropertyName holds the member's own name, and a null
            // JsonPropertyName means no per-property override, so any renaming comes from the
            // options. A null Converter and a null NumberHandling leave the converter and number
            // format to the options. The attribute factory looks the property up by name and exact
            // type, including non-public members and with no index parameters, and returns null if
            // nothing matches.
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessLineDto),
                Converter = null,
                Getter = static obj => ((RecurringProcessLineDto)obj).RecurringId,
                Setter = static (obj, value) => ((RecurringProcessLineDto)obj).RecurringId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RecurringId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessLineDto).GetProperty("RecurringId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), Type.EmptyTypes, null),
            };

            // CreatePropertyInfo combines these values with the options to produce the property's
            // runtime metadata. Slot 0 corresponds to the first property the serialize handler
            // writes.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            // EntityName is a string, a reference type, so unlike the int above its nullability is
            // recorded separately once the property info exists.
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessLineDto),
                Converter = null,
                Getter = static obj => ((RecurringProcessLineDto)obj).EntityName,
                Setter = static (obj, value) => ((RecurringProcessLineDto)obj).EntityName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessLineDto).GetProperty("EntityName", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Setting IsGetNullable and IsSetNullable to false marks EntityName as non-nullable.
            // When the options enable RespectNullableAnnotations, serializing a null EntityName or
            // reading a JSON null into it throws instead of passing null through.
            // PostFailureReason, Message, Reasons and PostFailureReasons get the same pair of
            // flags.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // The nullable int properties OrderId, EventId and PaymentQueueId get no nullability
            // flags, because a JSON null maps to an int? with no value.
            var info2 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessLineDto),
                Converter = null,
                Getter = static obj => ((RecurringProcessLineDto)obj).OrderId,
                Setter = static (obj, value) => ((RecurringProcessLineDto)obj).OrderId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OrderId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessLineDto).GetProperty("OrderId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int?), Type.EmptyTypes, null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessLineDto),
                Converter = null,
                Getter = static obj => ((RecurringProcessLineDto)obj).EventId,
                Setter = static (obj, value) => ((RecurringProcessLineDto)obj).EventId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EventId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessLineDto).GetProperty("EventId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int?), Type.EmptyTypes, null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            var info4 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessLineDto),
                Converter = null,
                Getter = static obj => ((RecurringProcessLineDto)obj).PaymentQueueId,
                Setter = static (obj, value) => ((RecurringProcessLineDto)obj).PaymentQueueId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PaymentQueueId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessLineDto).GetProperty("PaymentQueueId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int?), Type.EmptyTypes, null),
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            // Booleans, like the int RecurringId, are value types and need no nullability flags.
            var info5 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessLineDto),
                Converter = null,
                Getter = static obj => ((RecurringProcessLineDto)obj).Posted,
                Setter = static (obj, value) => ((RecurringProcessLineDto)obj).Posted = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Posted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessLineDto).GetProperty("Posted", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            var info6 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessLineDto),
                Converter = null,
                Getter = static obj => ((RecurringProcessLineDto)obj).PostAttempted,
                Setter = static (obj, value) => ((RecurringProcessLineDto)obj).PostAttempted = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PostAttempted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessLineDto).GetProperty("PostAttempted", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            // PostFailureReason, a single string, and PostFailureReasons, the list in slot 11, are
            // separate properties whose names differ only by a trailing s. A rename must keep
            // PropertyName, the getter, the setter and the GetProperty lookup matched for the
            // right one.
            var info7 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessLineDto),
                Converter = null,
                Getter = static obj => ((RecurringProcessLineDto)obj).PostFailureReason,
                Setter = static (obj, value) => ((RecurringProcessLineDto)obj).PostFailureReason = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PostFailureReason",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessLineDto).GetProperty("PostFailureReason", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);
            properties[7].IsGetNullable = false;
            properties[7].IsSetNullable = false;

            var info8 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessLineDto),
                Converter = null,
                Getter = static obj => ((RecurringProcessLineDto)obj).Success,
                Setter = static (obj, value) => ((RecurringProcessLineDto)obj).Success = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Success",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessLineDto).GetProperty("Success", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);

            var info9 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessLineDto),
                Converter = null,
                Getter = static obj => ((RecurringProcessLineDto)obj).Message,
                Setter = static (obj, value) => ((RecurringProcessLineDto)obj).Message = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Message",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessLineDto).GetProperty("Message", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[9] = JsonMetadataServices.CreatePropertyInfo(options, info9);
            properties[9].IsGetNullable = false;
            properties[9].IsSetNullable = false;

            // The generic argument List<string>, the getter, the setter and the typeof passed to
            // GetProperty must all agree. If the lookup type differs from the declared property
            // type, the attribute factory returns null and the property's attributes are not seen.
            var info10 = new JsonPropertyInfoValues<List<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessLineDto),
                Converter = null,
                Getter = static obj => ((RecurringProcessLineDto)obj).Reasons,
                Setter = static (obj, value) => ((RecurringProcessLineDto)obj).Reasons = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Reasons",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessLineDto).GetProperty("Reasons", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(List<string>), Type.EmptyTypes, null),
            };

            properties[10] = JsonMetadataServices.CreatePropertyInfo(options, info10);
            properties[10].IsGetNullable = false;
            properties[10].IsSetNullable = false;

            var info11 = new JsonPropertyInfoValues<List<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RecurringProcessLineDto),
                Converter = null,
                Getter = static obj => ((RecurringProcessLineDto)obj).PostFailureReasons,
                Setter = static (obj, value) => ((RecurringProcessLineDto)obj).PostFailureReasons = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PostFailureReasons",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RecurringProcessLineDto).GetProperty("PostFailureReasons", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(List<string>), Type.EmptyTypes, null),
            };

            properties[11] = JsonMetadataServices.CreatePropertyInfo(options, info11);
            properties[11].IsGetNullable = false;
            properties[11].IsSetNullable = false;

            // The array order, slots 0 through 11, matches the order the serialize handler writes.
            // Keeping both in step keeps the property order in the JSON the same on either writing
            // path.
            return properties;
        }

        /// <summary>
        /// Writes a RecurringProcessLineDto directly, property by property, without reading the
        /// metadata built above. Any property added, removed or renamed there must be mirrored
        /// here. The handler does not check the nullability flags, so a null string is written as
        /// JSON null.
        /// </summary>
        private void RecurringProcessLineDtoSerializeHandler(Utf8JsonWriter writer, RecurringProcessLineDto? value)
        {
            // A null DTO becomes the JSON literal null rather than an object, and nothing else is
            // written for it.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // RecurringId is written as an unquoted number; for example, a value of 42 produces
            // the property name followed by 42.
            writer.WriteNumber(PropName_recurringId, value.RecurringId);
            // Utf8JsonWriter.WriteString writes JSON null for a null string, so a null EntityName
            // produces the name followed by null, not an empty string.
            writer.WriteString(PropName_entityName, value.EntityName);
            // The name is written separately because the nullable int value goes through
            // JsonSerializer.Serialize with the NullableInt32 type info, which emits either a
            // number or null. For example, OrderId = 7 writes 7 and OrderId = null writes null.
            writer.WritePropertyName(PropName_orderId);
            JsonSerializer.Serialize(writer, value.OrderId, NullableInt32);
            writer.WritePropertyName(PropName_eventId);
            JsonSerializer.Serialize(writer, value.EventId, NullableInt32);
            writer.WritePropertyName(PropName_paymentQueueId);
            JsonSerializer.Serialize(writer, value.PaymentQueueId, NullableInt32);
            // Posted and PostAttempted are written as true or false literals.
            writer.WriteBoolean(PropName_posted, value.Posted);
            writer.WriteBoolean(PropName_postAttempted, value.PostAttempted);
            // A null PostFailureReason or Message is written as JSON null, in the same way as
            // EntityName.
            writer.WriteString(PropName_postFailureReason, value.PostFailureReason);
            writer.WriteBoolean(PropName_success, value.Success);
            writer.WriteString(PropName_message, value.Message);
            // Reasons is written after its name by ListStringSerializeHandler, the shared list
            // writer that PostFailureReasons also uses below.
            writer.WritePropertyName(PropName_reasons);
            ListStringSerializeHandler(writer, value.Reasons);
            writer.WritePropertyName(PropName_postFailureReasons);
            ListStringSerializeHandler(writer, value.PostFailureReasons);

            // Closes the object opened after the null check. Every path that completes without an
            // exception reaches this line, so the opening and closing braces balance.
            writer.WriteEndObject();
        }

        /// <summary>Gets the JsonTypeInfo for <see cref="RecurringProcessPreviewDto"/>.</summary>
        public JsonTypeInfo<RecurringProcessPreviewDto> RecurringProcessPreviewDto => _RecurringProcessPreviewDto ??= (JsonTypeInfo<RecurringProcessPreviewDto>)Options.GetTypeInfo(typeof(RecurringProcessPreviewDto));
    }
}
