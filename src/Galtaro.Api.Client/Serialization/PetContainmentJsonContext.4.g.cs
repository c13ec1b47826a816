using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.ConsumerActions.Models;

using Galtaro.Data.Dto.Entities.Search;
namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Generated source-generation context for the Galtaro.Api.Client DTOs.
    /// </summary>
    public partial class PetContainmentJsonContext : JsonSerializerContext
    {
        private void PetDetailDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PetContainment.PetDetailDto value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_entityId, value.EntityId);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteNumber(PropName_primaryBreedId, value.PrimaryBreedId);
            writer.WriteNumber(PropName_mixedBreedId, value.MixedBreedId);
            writer.WriteNumber(PropName_genderId, value.GenderId);
            writer.WritePropertyName(PropName_spayNeuter);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.SpayNeuter, NullableBoolean);
            writer.WritePropertyName(PropName_inactiveDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.InactiveDate, NullableDateTime);
            writer.WriteString(PropName_notes, value.Notes);
            writer.WriteNumber(PropName_receiverOrderItemId, value.ReceiverOrderItemId);
            writer.WriteString(PropName_receiverSerialNumber, value.ReceiverSerialNumber);
            writer.WriteString(PropName_receiverSku, value.ReceiverSku);
            writer.WritePropertyName(PropName_createTime);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.CreateTime, NullableDateTime);
            writer.WriteString(PropName_createdBy, value.CreatedBy);
            writer.WritePropertyName(PropName_modifyTime);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ModifyTime, NullableDateTime);
            writer.WriteString(PropName_modifiedBy, value.ModifiedBy);

            writer.WriteEndObject();
        }

        public JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetListItemDto> PetListItemDto
            => _PetListItemDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetListItemDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto));

        private JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetListItemDto> Create_PetListItemDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PetContainment.PetListItemDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetListItemDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.PetContainment.PetListItemDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.PetContainment.PetListItemDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PetListItemDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = PetListItemDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PetContainment.PetListItemDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] PetListItemDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[7];

            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), global::System.Type.EmptyTypes, modifiers: null),
            });

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).Name,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).Name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), global::System.Type.EmptyTypes, modifiers: null),
            });
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            properties[2] = JsonMetadataServices.CreatePropertyInfo<int>(options, new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).PrimaryBreedId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).PrimaryBreedId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PrimaryBreedId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto).GetProperty("PrimaryBreedId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), global::System.Type.EmptyTypes, modifiers: null),
            });

            properties[3] = JsonMetadataServices.CreatePropertyInfo<int>(options, new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).MixedBreedId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).MixedBreedId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MixedBreedId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto).GetProperty("MixedBreedId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), global::System.Type.EmptyTypes, modifiers: null),
            });

            properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).ReceiverSerialNumber,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).ReceiverSerialNumber = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ReceiverSerialNumber",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto).GetProperty("ReceiverSerialNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), global::System.Type.EmptyTypes, modifiers: null),
            });

            properties[5] = JsonMetadataServices.CreatePropertyInfo<string>(options, new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).ReceiverSku,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).ReceiverSku = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ReceiverSku",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto).GetProperty("ReceiverSku", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), global::System.Type.EmptyTypes, modifiers: null),
            });

            properties[6] = JsonMetadataServices.CreatePropertyInfo<bool>(options, new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).IsInactive,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.PetListItemDto)obj).IsInactive = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsInactive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.PetListItemDto).GetProperty("IsInactive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), global::System.Type.EmptyTypes, modifiers: null),
            });

            return properties;
        }

        private void PetListItemDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PetContainment.PetListItemDto value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteNumber(PropName_primaryBreedId, value.PrimaryBreedId);
            writer.WriteNumber(PropName_mixedBreedId, value.MixedBreedId);
            writer.WriteString(PropName_receiverSerialNumber, value.ReceiverSerialNumber);
            writer.WriteString(PropName_receiverSku, value.ReceiverSku);
            writer.WriteBoolean(PropName_isInactive, value.IsInactive);

            writer.WriteEndObject();
        }

        public JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetLiteDto> PetLiteDto
            => _PetLiteDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetLiteDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PetContainment.PetLiteDto));

        private JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetLiteDto> Create_PetLiteDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PetContainment.PetLiteDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.PetLiteDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.PetContainment.PetLiteDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.PetContainment.PetLiteDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PetLiteDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.PetLiteDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = PetLiteDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PetContainment.PetLiteDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
