/*
 * Supplies System.Text.Json serialization metadata and direct-writing handlers for the order DTOs
 * CommissionDto, CommissionTypeDto and EmployeeCommissionAssignmentDto, plus the cached type-info
 * accessor for EmployeeCommissionDto. Each public type-info property caches what
 * Options.GetTypeInfo resolves, and this context's own Create_ method builds that metadata when no
 * runtime converter takes over. The metadata links to a PropInit method, used for reading and for
 * the general path, and to a SerializeHandler that writes the JSON directly. The handlers share
 * the PropName_ fields for property names and hand nested values to other handlers or type infos
 * of this context.
 */
#nullable enable
#pragma warning disable CS8769
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

using Galtaro.Data.Dto.Orders;

namespace Galtaro.Api.Client.Serialization
{
    public partial class LookupAdminJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Writes a CommissionDto straight to the writer with no metadata lookup per property; the
        /// order of the writes below is the order of the keys in the output.
        /// </summary>
        private void CommissionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Orders.CommissionDto? value)
        {
            // A null DTO becomes a bare JSON null rather than an empty object, and nothing else is
            // written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            // WriteString writes the JSON null literal when the string is null, so a DTO with Name
            // null still emits the key, with null as its value.
            writer.WriteString(PropName_name, value.Name);
            writer.WriteNumber(PropName_commissionTypeId, value.CommissionTypeId);
            writer.WriteString(PropName_commissionTypeName, value.CommissionTypeName);
            writer.WriteNumber(PropName_orderRoleId, value.OrderRoleId);
            writer.WriteString(PropName_orderRoleName, value.OrderRoleName);
            writer.WriteNumber(PropName_purchaseOrderProductId, value.PurchaseOrderProductId);
            writer.WriteString(PropName_purchaseOrderProductName, value.PurchaseOrderProductName);
            writer.WriteBoolean(PropName_includeUpsell, value.IncludeUpsell);
            // Multiplier is a nullable decimal, so the name is written first and the value is
            // passed to the NullableDecimal type info; for example 1.5 is written as 1.5 and a
            // missing value is written as null.
            writer.WritePropertyName(PropName_multiplier);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Multiplier, NullableDecimal);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first read resolves through Options, which can reach Create_CommissionTypeDto; the
        /// ??= then stores the result in _CommissionTypeDto, so later reads skip the resolver.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.CommissionTypeDto> CommissionTypeDto
        {
            get => _CommissionTypeDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.CommissionTypeDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Orders.CommissionTypeDto));
        }

        /// <summary>
        /// Builds the CommissionTypeDto metadata for the given options; a converter registered on
        /// those options at runtime replaces the object metadata built below.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.CommissionTypeDto> Create_CommissionTypeDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options carry a custom converter for this type, that converter's type info
            // is used unchanged and the object metadata below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Orders.CommissionTypeDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.CommissionTypeDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Orders.CommissionTypeDto>
                {
                    // Needs the public parameterless constructor; the property list is only built
                    // when the library first asks for it, and SerializeHandler lets the serializer
                    // bypass the property list when writing.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Orders.CommissionTypeDto(),
                    PropertyMetadataInitializer = _ => CommissionTypeDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.CommissionTypeDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = CommissionTypeDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };

                // CreateObjectInfo combines the options with the values above into the final type
                // info.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Orders.CommissionTypeDto>(options, objectInfo);
                // Null here means no number handling is set for the type itself, so the setting on
                // the options applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so even a converter-based info is recorded as coming from this
            // context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns the two property descriptors for CommissionTypeDto; the array index sets the
        /// order in which the general path sees Id and Name.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CommissionTypeDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // The getter and setter cast the boxed object to CommissionTypeDto, so they hold
                // only for instances of that type; JsonPropertyName is null, so the JSON name
                // comes from PropertyName after any naming policy on the options.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.CommissionTypeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.CommissionTypeDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.CommissionTypeDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.CommissionTypeDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Converter is null, so CreatePropertyInfo uses whatever converter the options resolve
            // for int.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.CommissionTypeDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.CommissionTypeDto)obj).Name,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.CommissionTypeDto)obj).Name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.CommissionTypeDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Name uses a string descriptor built the same way, with its own getter, setter and
            // reflection lookup for attributes.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            return properties;
        }

        /// <summary>
        /// Fast-path writer for CommissionTypeDto: for example Id 3 and Name null produce an object
        /// with the number 3 and a null value, each under its PropName_ key.
        /// </summary>
        private void CommissionTypeDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Orders.CommissionTypeDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Uses the same lazy caching as CommissionTypeDto, stored in
        /// _EmployeeCommissionAssignmentDto.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto> EmployeeCommissionAssignmentDto
        {
            get => _EmployeeCommissionAssignmentDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto));
        }

        /// <summary>
        /// Built in the same two steps as Create_CommissionTypeDto: a runtime converter is checked
        /// first, and otherwise object metadata is built with the descriptors from
        /// EmployeeCommissionAssignmentDtoPropInit.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto> Create_EmployeeCommissionAssignmentDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto(),
                    PropertyMetadataInitializer = _ => EmployeeCommissionAssignmentDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = EmployeeCommissionAssignmentDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] EmployeeCommissionAssignmentDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Two descriptors: EmployeeId as an int and CommissionIds as a List of int.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto)obj).EmployeeId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto)obj).EmployeeId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EmployeeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto).GetProperty("EmployeeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<int>>
            {
                // The getter uses the null-forgiving operator, so the compiler issues no nullable
                // warning here; at run time it can still return null if the DTO holds none.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto)obj).CommissionIds!,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto)obj).CommissionIds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CommissionIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto).GetProperty("CommissionIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<int>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Both flags mark CommissionIds as non-nullable, so when the options enforce nullable
            // annotations, a null list is rejected on writing and on reading; otherwise the flags
            // have no effect.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            return properties;
        }

        /// <summary>
        /// Fast-path writer for EmployeeCommissionAssignmentDto, written in the same way as the
        /// other handlers: null becomes JSON null, and the keys come from the PropName_ fields.
        /// </summary>
        private void EmployeeCommissionAssignmentDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_employeeId, value.EmployeeId);
            // The property name must be written before the list handler runs, so that the array
            // becomes this key's value inside the open object.
            writer.WritePropertyName(PropName_commissionIds);
            ListInt32SerializeHandler(writer, value.CommissionIds!);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Uses the same cached lookup for EmployeeCommissionDto, stored in _EmployeeCommissionDto
        /// and filled from Options.GetTypeInfo on first use.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.EmployeeCommissionDto> EmployeeCommissionDto
        {
            get => _EmployeeCommissionDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Orders.EmployeeCommissionDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Orders.EmployeeCommissionDto));
        }
    }
}
