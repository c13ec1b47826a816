#nullable disable
#pragma warning disable SYSLIB1032
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization
{
    public partial class ProductJsonContext : JsonSerializerContext
    {
        private static JsonPropertyInfo[] ProductEquipmentMaintenanceDtoPropInit(JsonSerializerOptions options)
        {
            var props = new JsonPropertyInfo[11];
            props[0] = JsonMetadataServices.CreatePropertyInfo<System.Int32>(
                options,
                new JsonPropertyInfoValues<System.Int32>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).Id,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).Id = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Id",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.Int32), global::System.Array.Empty<global::System.Type>(), null),
                });
            props[1] = JsonMetadataServices.CreatePropertyInfo<System.Int32>(
                options,
                new JsonPropertyInfoValues<System.Int32>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).ProductMaintenanceId,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).ProductMaintenanceId = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "ProductMaintenanceId",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto).GetProperty("ProductMaintenanceId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.Int32), global::System.Array.Empty<global::System.Type>(), null),
                });
            props[2] = JsonMetadataServices.CreatePropertyInfo<System.String>(
                options,
                new JsonPropertyInfoValues<System.String>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).ProductMaintenanceName,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).ProductMaintenanceName = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "ProductMaintenanceName",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto).GetProperty("ProductMaintenanceName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.String), global::System.Array.Empty<global::System.Type>(), null),
                });
            props[3] = JsonMetadataServices.CreatePropertyInfo<System.String>(
                options,
                new JsonPropertyInfoValues<System.String>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).ProductMaintenanceDescription,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).ProductMaintenanceDescription = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "ProductMaintenanceDescription",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto).GetProperty("ProductMaintenanceDescription", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.String), global::System.Array.Empty<global::System.Type>(), null),
                });
            props[4] = JsonMetadataServices.CreatePropertyInfo<System.Int32>(
                options,
                new JsonPropertyInfoValues<System.Int32>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).Schedule,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).Schedule = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Schedule",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto).GetProperty("Schedule", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.Int32), global::System.Array.Empty<global::System.Type>(), null),
                });
            props[5] = JsonMetadataServices.CreatePropertyInfo<System.Int32>(
                options,
                new JsonPropertyInfoValues<System.Int32>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).EventTypeId,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).EventTypeId = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "EventTypeId",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto).GetProperty("EventTypeId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.Int32), global::System.Array.Empty<global::System.Type>(), null),
                });
            props[6] = JsonMetadataServices.CreatePropertyInfo<System.String>(
                options,
                new JsonPropertyInfoValues<System.String>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).EventTypeName,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).EventTypeName = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "EventTypeName",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto).GetProperty("EventTypeName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.String), global::System.Array.Empty<global::System.Type>(), null),
                });
            props[7] = JsonMetadataServices.CreatePropertyInfo<System.Int32>(
                options,
                new JsonPropertyInfoValues<System.Int32>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).Duration,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto)obj).Duration = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Duration",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto).GetProperty("Duration", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.Int32), global::System.Array.Empty<global::System.Type>(), null),
                });
            props[8] = JsonMetadataServices.CreatePropertyInfo<System.String>(
                options,
                new JsonPropertyInfoValues<System.String>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto),
                    Converter = null,
                    Getter = null,
                    Setter = null,
                    IgnoreCondition = JsonIgnoreCondition.Always,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "DescriptionText",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto).GetProperty("DescriptionText", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.String), global::System.Array.Empty<global::System.Type>(), null),
                });
            props[9] = JsonMetadataServices.CreatePropertyInfo<System.String>(
                options,
                new JsonPropertyInfoValues<System.String>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto),
                    Converter = null,
                    Getter = null,
                    Setter = null,
                    IgnoreCondition = JsonIgnoreCondition.Always,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "ScheduleText",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto).GetProperty("ScheduleText", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.String), global::System.Array.Empty<global::System.Type>(), null),
                });
            props[9].IsGetNullable = false;
            props[10] = JsonMetadataServices.CreatePropertyInfo<System.String>(
                options,
                new JsonPropertyInfoValues<System.String>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto),
                    Converter = null,
                    Getter = null,
                    Setter = null,
                    IgnoreCondition = JsonIgnoreCondition.Always,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "DurationText",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto).GetProperty("DurationText", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.String), global::System.Array.Empty<global::System.Type>(), null),
                });
            props[10].IsGetNullable = false;
            return props;
        }

        private void ProductEquipmentMaintenanceDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Products.ProductEquipmentMaintenanceDto value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_productMaintenanceId, value.ProductMaintenanceId);
            writer.WriteString(PropName_productMaintenanceName, value.ProductMaintenanceName);
            writer.WriteString(PropName_productMaintenanceDescription, value.ProductMaintenanceDescription);
            writer.WriteNumber(PropName_schedule, value.Schedule);
            writer.WriteNumber(PropName_eventTypeId, value.EventTypeId);
            writer.WriteString(PropName_eventTypeName, value.EventTypeName);
            writer.WriteNumber(PropName_duration, value.Duration);
            writer.WriteEndObject();
        }

        public JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductMaintenanceDto> ProductMaintenanceDto
        {
            get => _ProductMaintenanceDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductMaintenanceDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Products.ProductMaintenanceDto));
        }
    }
}
#pragma warning restore SYSLIB1032
