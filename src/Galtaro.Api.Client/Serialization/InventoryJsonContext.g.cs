namespace Galtaro.Api.Client.Serialization
{
    #pragma warning disable CS0618 // Ignore warnings related to obsolete members
    #nullable enable annotations
    #nullable disable warnings

    // Suppress warnings about [Obsolete] member usage in generated code.
    #pragma warning disable CS0612, CS0618

    /// <summary>
    /// Provide metadata initialization for this application.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.ScanInventoryMoveItemRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.PickListItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.InventoryPhysicalSessionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.ScanResolutionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.ScanResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto))]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptions(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    public partial class InventoryJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private const global::System.Reflection.BindingFlags InstanceMemberBindingFlags =
            global::System.Reflection.BindingFlags.Instance |
            global::System.Reflection.BindingFlags.Public |
            global::System.Reflection.BindingFlags.NonPublic;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.PickListItemDto>>? _ListPickListItemDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<int>>? _ListInt32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>>? _ImmutableListInventoryMoveListItemDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly>? _DateOnly;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateOnly?>? _NullableDateOnly;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>? _DateTime;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?>? _NullableDateTime;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.AddInventoryMoveItemRequestDto>? _AddInventoryMoveItemRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Enums.InventoryDiscrepancyBucketEnum>? _InventoryDiscrepancyBucketEnum;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Enums.InventoryPhysicalStatusEnum>? _InventoryPhysicalStatusEnum;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Enums.ScanResolutionTypeEnum>? _ScanResolutionTypeEnum;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>? _InventoryDiscrepancyBucketDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>? _InventoryDiscrepancyDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>? _InventoryDiscrepancySelectionDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryMoveInformationDto>? _InventoryMoveInformationDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>? _InventoryMoveItemDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>? _InventoryMoveListItemDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>? _InventoryPhysicalScanDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalSessionDto>? _InventoryPhysicalSessionDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryReconciliationDto>? _InventoryReconciliationDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto>? _InventoryResolveResultDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.NewInventoryMoveRequestDto>? _NewInventoryMoveRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.PickListItemDto>? _PickListItemDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.RecordScanRequestDto>? _RecordScanRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.ResolveInventoryPhysicalRequestDto>? _ResolveInventoryPhysicalRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.Requests.StartInventoryPhysicalRequestDto>? _StartInventoryPhysicalRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.ScanInventoryMoveItemRequestDto>? _ScanInventoryMoveItemRequestDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.ScanResolutionDto>? _ScanResolutionDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Inventory.ScanResultDto>? _ScanResultDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Inventory.InventoryMoveListItemDto>>? _PagedResultInventoryMoveListItemDto;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int>? _Int32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?>? _NullableInt32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string>? _String;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>? _Boolean;
        /// <summary>
        /// The JsonTypeInfo for <see cref="bool"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Boolean
        {
            get => _Boolean ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Create_Boolean(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<bool>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.BooleanConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<decimal>? _Decimal;
        /// <summary>
        /// The JsonTypeInfo for <see cref="decimal"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<decimal> Decimal
        {
            get => _Decimal ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<decimal>)Options.GetTypeInfo(typeof(decimal));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<decimal> Create_Decimal(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<decimal>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<decimal> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<decimal>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DecimalConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<decimal?>? _NullableDecimal;
        /// <summary>
        /// The JsonTypeInfo for <see cref="decimal?"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<decimal?> NullableDecimal
        {
            get => _NullableDecimal ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<decimal?>)Options.GetTypeInfo(typeof(decimal?));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<decimal?> Create_NullableDecimal(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<decimal?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<decimal?> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.JsonConverter<decimal?> converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<decimal>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<decimal?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>>? _ListInventoryDiscrepancyBucketDto;
        /// <summary>
        /// The JsonTypeInfo for <see cref="global::System.Collections.Generic.List{global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto}"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>> ListInventoryDiscrepancyBucketDto
        {
            get => _ListInventoryDiscrepancyBucketDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>> Create_ListInventoryDiscrepancyBucketDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>(),
                    SerializeHandler = ListInventoryDiscrepancyBucketDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>, global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListInventoryDiscrepancyBucketDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyBucketDto value0_ in value)
            {
                InventoryDiscrepancyBucketDtoSerializeHandler(writer, value0_);
            }

            writer.WriteEndArray();
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>>? _ListInventoryDiscrepancyDto;
        /// <summary>
        /// The JsonTypeInfo for <see cref="global::System.Collections.Generic.List{global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto}"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>> ListInventoryDiscrepancyDto
        {
            get => _ListInventoryDiscrepancyDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>> Create_ListInventoryDiscrepancyDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>(),
                    SerializeHandler = ListInventoryDiscrepancyDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>, global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListInventoryDiscrepancyDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancyDto value0_ in value)
            {
                InventoryDiscrepancyDtoSerializeHandler(writer, value0_);
            }

            writer.WriteEndArray();
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>>? _ListInventoryDiscrepancySelectionDto;
        /// <summary>
        /// The JsonTypeInfo for <see cref="global::System.Collections.Generic.List{global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto}"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>> ListInventoryDiscrepancySelectionDto
        {
            get => _ListInventoryDiscrepancySelectionDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>> Create_ListInventoryDiscrepancySelectionDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>(),
                    SerializeHandler = ListInventoryDiscrepancySelectionDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>, global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListInventoryDiscrepancySelectionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto value0_ in value)
            {
                InventoryDiscrepancySelectionDtoSerializeHandler(writer, value0_);
            }

            writer.WriteEndArray();
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>>? _ListInventoryMoveItemDto;
        /// <summary>
        /// The JsonTypeInfo for <see cref="global::System.Collections.Generic.List{global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto}"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>> ListInventoryMoveItemDto
        {
            get => _ListInventoryMoveItemDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>> Create_ListInventoryMoveItemDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>(),
                    SerializeHandler = ListInventoryMoveItemDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>, global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListInventoryMoveItemDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::Galtaro.Data.Dto.Inventory.InventoryMoveItemDto value0_ in value)
            {
                InventoryMoveItemDtoSerializeHandler(writer, value0_);
            }

            writer.WriteEndArray();
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>>? _ListInventoryPhysicalScanDto;
        /// <summary>
        /// The JsonTypeInfo for <see cref="global::System.Collections.Generic.List{global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto}"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>> ListInventoryPhysicalScanDto
        {
            get => _ListInventoryPhysicalScanDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Inventory.InventoryPhysicalScanDto>));
        }
    }
}
#pragma warning restore CS0612, CS0618
