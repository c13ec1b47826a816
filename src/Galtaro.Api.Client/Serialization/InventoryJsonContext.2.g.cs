namespace Galtaro.Api.Client.Serialization
{
    using global::Galtaro.Data.Dto.Inventory;
    using global::Galtaro.Data.Dto.Inventory.Requests;
    using global::Galtaro.Data.Dto;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(
        GenerationMode = JsonSourceGenerationMode.Default,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.ScanInventoryMoveItemRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.InventoryPhysicalSessionDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.ScanResolutionDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.ScanResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto))]
    public partial class InventoryJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>> Create_ListInventoryPhysicalScanDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>>(options, out JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>(),
                    SerializeHandler = ListInventoryPhysicalScanDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions()
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>, global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListInventoryPhysicalScanDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                InventoryPhysicalScanDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        public JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>> ListPickListItemDto
        {
            get => _ListPickListItemDto ??= (JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>));
        }

        private JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>> Create_ListPickListItemDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>>(options, out JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>(),
                    SerializeHandler = ListPickListItemDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions()
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>, global::Galtaro.Data.Dto.Inventory.PickListItemDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListPickListItemDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                PickListItemDtoSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        public JsonTypeInfo<global::System.Collections.Generic.List<int>> ListInt32
        {
            get => _ListInt32 ??= (JsonTypeInfo<global::System.Collections.Generic.List<int>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<int>));
        }

        private JsonTypeInfo<global::System.Collections.Generic.List<int>> Create_ListInt32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<int>>(options, out JsonTypeInfo<global::System.Collections.Generic.List<int>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<global::System.Collections.Generic.List<int>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<int>(),
                    SerializeHandler = ListInt32SerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions()
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<int>, int>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListInt32SerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<int>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                writer.WriteNumberValue(value[i]);
            }

            writer.WriteEndArray();
        }

        public JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>> ImmutableListInventoryMoveListItemDto
        {
            get => _ImmutableListInventoryMoveListItemDto ??= (JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>));
        }

        private JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>> Create_ImmutableListInventoryMoveListItemDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>>(options, out JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = ImmutableListInventoryMoveListItemDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions()
                };

                jsonTypeInfo = JsonMetadataServices.CreateImmutableEnumerableInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>, global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>(
                    options, objectInfo, global::System.Collections.Immutable.ImmutableList.CreateRange);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ImmutableListInventoryMoveListItemDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto item in value)
            {
                InventoryMoveListItemDtoSerializeHandler(writer, item);
            }

            writer.WriteEndArray();
        }

        public JsonTypeInfo<global::System.DateOnly> DateOnly
        {
            get => _DateOnly ??= (JsonTypeInfo<global::System.DateOnly>)Options.GetTypeInfo(typeof(global::System.DateOnly));
        }

        private JsonTypeInfo<global::System.DateOnly> Create_DateOnly(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateOnly>(options, out JsonTypeInfo<global::System.DateOnly> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::System.DateOnly>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateOnlyConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<global::System.DateOnly?> NullableDateOnly
        {
            get => _NullableDateOnly ??= (JsonTypeInfo<global::System.DateOnly?>)Options.GetTypeInfo(typeof(global::System.DateOnly?));
        }

        private JsonTypeInfo<global::System.DateOnly?> Create_NullableDateOnly(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateOnly?>(options, out JsonTypeInfo<global::System.DateOnly?> jsonTypeInfo))
            {
                JsonConverter converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateOnly>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::System.DateOnly?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<global::System.DateTime> DateTime
        {
            get => _DateTime ??= (JsonTypeInfo<global::System.DateTime>)Options.GetTypeInfo(typeof(global::System.DateTime));
        }

        private JsonTypeInfo<global::System.DateTime> Create_DateTime(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTime>(options, out JsonTypeInfo<global::System.DateTime> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::System.DateTime>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateTimeConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<global::System.DateTime?> NullableDateTime
        {
            get => _NullableDateTime ??= (JsonTypeInfo<global::System.DateTime?>)Options.GetTypeInfo(typeof(global::System.DateTime?));
        }

        private JsonTypeInfo<global::System.DateTime?> Create_NullableDateTime(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTime?>(options, out JsonTypeInfo<global::System.DateTime?> jsonTypeInfo))
            {
                JsonConverter converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::System.DateTime>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::System.DateTime?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto> AddInventoryMoveItemRequestDto
        {
            get => _AddInventoryMoveItemRequestDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto))!;
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto> Create_AddInventoryMoveItemRequestDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto(),
                    PropertyMetadataInitializer = _ => AddInventoryMoveItemRequestDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<Type>(), null),
                    SerializeHandler = AddInventoryMoveItemRequestDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions()
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] AddInventoryMoveItemRequestDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto)obj).ProductId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto)obj).ProductId = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ProductId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto)obj).Quantity,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto)obj).Quantity = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Quantity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto)obj).SerialNumber,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto)obj).SerialNumber = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SerialNumber",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto).GetProperty("SerialNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }
    }
}
