/*
 * Supplies System.Text.Json metadata and direct writers for reporting DTOs as part of a serializer
 * context. Public JsonTypeInfo properties fetch their metadata once from Options.GetTypeInfo and
 * cache it. Create_ReportGateSet builds the object metadata for ReportGateSet from a parameterless
 * constructor, a lazily run property initializer and a serialize handler, unless the options
 * already carry a custom converter for that type. The serialize handlers write an object straight
 * to a Utf8JsonWriter using precomputed property names. They pass list and dictionary members to
 * sibling handlers and pass nullable integers back to the serializer.
 */
#pragma warning disable
namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Text;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Schema;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    public partial class ReportingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Writes the request as one JSON object with its properties in a fixed order. Null members
        /// are not skipped: WriteString writes a JSON null for a null string, and the list and
        /// dictionary handlers receive the value as it stands.
        /// </summary>
        private void ReportEmailSendRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Reporting.ReportEmailSendRequest? value)
        {
            // A null request becomes the literal null instead of an empty object. The return stops
            // the method from opening an object after that.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Each of the three recipient lists goes through the same list handler, so To, Cc and
            // Bcc share one element format.
            writer.WritePropertyName(PropName_to);
            IReadOnlyListEmailRecipientDtoSerializeHandler(writer, value.To);
            writer.WritePropertyName(PropName_cc);
            IReadOnlyListEmailRecipientDtoSerializeHandler(writer, value.Cc);
            writer.WritePropertyName(PropName_bcc);
            IReadOnlyListEmailRecipientDtoSerializeHandler(writer, value.Bcc);
            writer.WriteString(PropName_subject, value.Subject);
            writer.WriteString(PropName_body, value.Body);
            writer.WritePropertyName(PropName_parameters);
            DictionaryStringStringSerializeHandler(writer, value.Parameters);
            writer.WritePropertyName(PropName_entityId);
            // Nullable ints go through JsonSerializer with the NullableInt32 metadata, so a null
            // EntityId writes null and a value of 42 writes 42.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.EntityId, NullableInt32);
            writer.WritePropertyName(PropName_companyId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.CompanyId, NullableInt32);
            writer.WriteString(PropName_attachmentName, value.AttachmentName);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The associated <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportGateSet> ReportGateSet
        {
            // The first read fetches the metadata and stores it in _ReportGateSet, and later reads
            // return the stored instance. The cast is needed because GetTypeInfo returns the
            // non-generic JsonTypeInfo.
            get => _ReportGateSet ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportGateSet>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet));
        }

        /// <summary>
        /// Builds the ReportGateSet metadata for the given options. The property list is not built
        /// here; the initializer runs later with these same options captured.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportGateSet> Create_ReportGateSet(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If a custom converter for ReportGateSet is registered on the options, this call
            // returns true with that converter's metadata, and the object description below is not
            // built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Reporting.ReportGateSet>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportGateSet> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Reporting.ReportGateSet>
                {
                    // Deserialization creates instances through the parameterless constructor and
                    // then assigns properties through the setters listed in ReportGateSetPropInit.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Reporting.ReportGateSet(),
                    PropertyMetadataInitializer = _ => ReportGateSetPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = ReportGateSetSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Reporting.ReportGateSet>(options, objectInfo);
                // Default number handling means numbers must appear as JSON numbers. Quoted
                // numbers are not accepted for this type.
                jsonTypeInfo.NumberHandling = default;
            }

            // Set on both branches, so the metadata is marked as coming from this context even
            // when a custom converter supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns the four property descriptors for ReportGateSet. The array size must match the
        /// number of infos filled in, and indices 0 to 3 follow the same property order that
        /// ReportGateSetSerializeHandler writes.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ReportGateSetPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.CapabilityGate>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet),
                PropertyName = "Capabilities",
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet).GetProperty("Capabilities", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.CapabilityGate>), global::System.Array.Empty<global::System.Type>(), null),
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportGateSet)obj).Capabilities,
                Setter = static (obj, value) => __set_ReportGateSet_Capabilities((global::Galtaro.Data.Dto.Reporting.ReportGateSet)obj, value),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.CapabilityGate>>(options, info0);
            // Both flags mark the list as non-nullable. When the options respect nullable
            // annotations, a null read from JSON or found on the object is rejected rather than
            // accepted.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.TenantGate>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet),
                PropertyName = "Tenants",
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet).GetProperty("Tenants", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.TenantGate>), global::System.Array.Empty<global::System.Type>(), null),
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportGateSet)obj).Tenants,
                Setter = static (obj, value) => __set_ReportGateSet_Tenants((global::Galtaro.Data.Dto.Reporting.ReportGateSet)obj, value),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.TenantGate>>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.CompanyGate>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet),
                PropertyName = "Companies",
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet).GetProperty("Companies", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.CompanyGate>), global::System.Array.Empty<global::System.Type>(), null),
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportGateSet)obj).Companies,
                Setter = static (obj, value) => __set_ReportGateSet_Companies((global::Galtaro.Data.Dto.Reporting.ReportGateSet)obj, value),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.CompanyGate>>(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // IsUngated has a Getter but no Setter. It is written on serialization, and any
            // incoming value for it is not assigned.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet),
                PropertyName = "IsUngated",
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet).GetProperty("IsUngated", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportGateSet)obj).IsUngated,
            };
            // No nullability flags are set here because a bool cannot hold null.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);

            return properties;
        }

        /// <summary>
        /// Writes the gate set as an object with three lists followed by the IsUngated flag. A null
        /// set becomes the literal null.
        /// </summary>
        private void ReportGateSetSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Reporting.ReportGateSet? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(PropName_capabilities);
            // Each gate list has its own element type, so each uses a separate list handler.
            IReadOnlyListCapabilityGateSerializeHandler(writer, value.Capabilities);
            writer.WritePropertyName(PropName_tenants);
            IReadOnlyListTenantGateSerializeHandler(writer, value.Tenants);
            writer.WritePropertyName(PropName_companies);
            IReadOnlyListCompanyGateSerializeHandler(writer, value.Companies);
            // WriteBoolean writes the bare literal true or false, not a string.
            writer.WriteBoolean(PropName_isUngated, value.IsUngated);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The associated <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportHomeDto> ReportHomeDto
        {
            // Caches the ReportHomeDto metadata in _ReportHomeDto in the same way, so only the
            // first read calls GetTypeInfo.
            get => _ReportHomeDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportHomeDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Reporting.ReportHomeDto));
        }
    }
}
