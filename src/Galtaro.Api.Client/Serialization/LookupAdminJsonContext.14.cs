/*
 * Supplies System.Text.Json metadata and a direct writer for the two admin records
 * OrderTermAdminDto and PostalCodeAdminDto, as part of the LookupAdminJsonContext partial class.
 * OrderTermAdminDtoPropInit builds one property descriptor for each of OrderTermAdminDto's seven
 * serialized members, so the serializer can get, set and name them without walking the type
 * itself. OrderTermAdminDtoSerializeHandler writes the same seven members straight to a
 * Utf8JsonWriter using the PropName_ fields. For PostalCodeAdminDto, the public property asks
 * Options for its metadata and caches the first result in _PostalCodeAdminDto.
 * Create_PostalCodeAdminDto builds that metadata, deferring property setup to
 * PostalCodeAdminDtoPropInit and stamping this context as the originating resolver.
 */
#pragma warning disable CS0109  // Suppress warning that is raised by newer compilers for generated code.
#pragma warning disable IDE1006 // Suppress warnings about generated code naming style, such as underscore-prefixed members and camelcase namespaces.
#pragma warning disable IDE0160 // Suppress warnings about generated code for file-scoped namespaces.
#pragma warning disable IDE0161 // Suppress warnings about generated code for file-scoped namespaces.

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Buffers;
    using global::System.Buffers.Text;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.Serialization;
    using global::System.Text;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.Events;
    using global::Galtaro.Data.Dto.Maintenance;
    using global::Galtaro.Data.Dto.Orders;
    using global::Galtaro.Data.Dto.Payments;
    using global::Galtaro.Data.Dto.Shared;
    using global::Galtaro.Data.Dto.Taxes;

    public partial class LookupAdminJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns seven descriptors in a fixed slot order: Id, Name, DueDays, DiscountPercent,
        /// DiscountDays, Discount, Charge. Each step fills a JsonPropertyInfoValues&lt;T&gt; record
        /// and binds it to the given options through CreatePropertyInfo before storing it in its
        /// slot.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] OrderTermAdminDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length must equal the number of slots filled below. Adding or removing a member
            // means changing this size, the indices and the serialize handler together; a leftover
            // null slot or an index past 6 would break.
            var info = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];
            // Converter, IgnoreCondition and NumberHandling are left null, so the int converter,
            // ignore rules and number handling all come from the options. With no JsonPropertyName
            // override, the JSON name follows the options' naming policy applied to PropertyName.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).Id = value,
                IgnoreCondition = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>),
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Binding to options here fixes which converter and naming policy this descriptor
            // uses. The nullability flags on slot 1 can only be adjusted after this call has
            // produced the descriptor.
            info[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).Name,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).Name = value,
                IgnoreCondition = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>),
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Name is the only reference-typed member, so it is the only slot that needs
            // nullability flags.
            info[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Both flags mark Name as non-nullable. When the options' RespectNullableAnnotations
            // is on, writing a null Name or reading a JSON null into it raises JsonException; when
            // it is off, these flags change nothing.
            info[1].IsGetNullable = false;
            info[1].IsSetNullable = false;
            // DueDays is a short, so on read its converter rejects numbers outside -32768 to
            // 32767. For example, 40000 fails, while the same value would be accepted for
            // DiscountDays, which is an int.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<short>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).DueDays,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).DueDays = value,
                IgnoreCondition = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>),
                PropertyName = "DueDays",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto).GetProperty("DueDays", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(short), global::System.Array.Empty<global::System.Type>(), null)
            };
            info[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            // DiscountPercent, Discount and Charge are decimals, which keep their scale. A value
            // of 2.50m is written as 2.50, not 2.5.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).DiscountPercent,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).DiscountPercent = value,
                IgnoreCondition = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>),
                PropertyName = "DiscountPercent",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto).GetProperty("DiscountPercent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null)
            };
            info[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            // The getter and setter read and write DiscountDays directly. A mix-up with DueDays at
            // this point would silently swap the two values in the JSON.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).DiscountDays,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).DiscountDays = value,
                IgnoreCondition = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>),
                PropertyName = "DiscountDays",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto).GetProperty("DiscountDays", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            info[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).Discount,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).Discount = value,
                IgnoreCondition = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>),
                PropertyName = "Discount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto).GetProperty("Discount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null)
            };
            info[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).Charge,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto)obj).Charge = value,
                IgnoreCondition = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>),
                PropertyName = "Charge",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto).GetProperty("Charge", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 6 is the last slot, which matches the array length of 7.
            info[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);
            return info;
        }

        /// <summary>
        /// Writes the record with no per-property lookup: the key order is fixed and no ignore
        /// condition is checked. A null record becomes a bare JSON null rather than an object.
        /// </summary>
        private void OrderTermAdminDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Maintenance.OrderTermAdminDto value)
        {
            if (value is null)
            {
                // Returning straight after the null token keeps WriteStartObject from running on a
                // null value, which would otherwise throw on the first member access.
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Key names come from the PropName_ fields, not from the PropertyName values above.
            // Renaming a key here alone therefore changes only this writer's output, not how the
            // descriptor-based path names it.
            writer.WriteNumber(PropName_id, value.Id);
            // When Name is null, Utf8JsonWriter.WriteString emits "name-key": null, so the key
            // still appears and no exception is raised here.
            writer.WriteString(PropName_name, value.Name);
            // The short DueDays widens implicitly to the int overload of WriteNumber, so its
            // digits are written unchanged.
            writer.WriteNumber(PropName_dueDays, value.DueDays);
            writer.WriteNumber(PropName_discountPercent, value.DiscountPercent);
            writer.WriteNumber(PropName_discountDays, value.DiscountDays);
            // Discount and Charge use the decimal overload of WriteNumber, so their scale is kept
            // exactly as it is held in memory.
            writer.WriteNumber(PropName_discount, value.Discount);
            writer.WriteNumber(PropName_charge, value.Charge);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The ??= operator caches the first metadata the options return, so later reads skip the
        /// lookup. The cast throws if the options resolve this type to a JsonTypeInfo for a
        /// different type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto> PostalCodeAdminDto
        {
            get => _PostalCodeAdminDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto));
        }

        /// <summary>
        /// Builds PostalCodeAdminDto metadata bound to the given options. If a runtime converter
        /// claims the type, the object-shape setup below is skipped. In both cases the result is
        /// tagged with this context before it is returned.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto> Create_PostalCodeAdminDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // TryGetTypeInfoForRuntimeCustomConverter succeeds when the options supply a converter
            // for PostalCodeAdminDto. Its type info then wraps that converter, and the creator,
            // property list and fast writer below are never used.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>
                {
                    // Creation goes through the parameterless constructor. Because no
                    // parameterized creator or constructor-parameter metadata is supplied, reading
                    // fills members through their setters after the object exists.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => LookupAdminJsonContext.PostalCodeAdminDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = PostalCodeAdminDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Maintenance.PostalCodeAdminDto>(options, objectInfo);
                // Leaving NumberHandling null at type level defers to the options' number
                // handling.
                jsonTypeInfo.NumberHandling = default(global::System.Nullable<global::System.Text.Json.Serialization.JsonNumberHandling>);
            }
            // This runs on both branches, so even converter-backed metadata reports this context
            // as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0109
#pragma warning restore IDE1006
#pragma warning restore IDE0160
#pragma warning restore IDE0161
