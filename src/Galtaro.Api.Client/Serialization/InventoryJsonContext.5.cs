using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Enums;
using Galtaro.Data.Dto.Inventory.Requests;

namespace Galtaro.Api.Client.Serialization;

[JsonSerializable(typeof(InventoryMoveInformationDto))]
[JsonSerializable(typeof(InventoryMoveListItemDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.PagedResult<InventoryMoveListItemDto>))]
[JsonSerializable(typeof(InventoryMoveItemDto))]
[JsonSerializable(typeof(NewInventoryMoveRequestDto))]
[JsonSerializable(typeof(AddInventoryMoveItemRequestDto))]
[JsonSerializable(typeof(ScanInventoryMoveItemRequestDto))]
[JsonSerializable(typeof(PickListItemDto))]
[JsonSerializable(typeof(List<PickListItemDto>))]
[JsonSerializable(typeof(StartInventoryPhysicalRequestDto))]
[JsonSerializable(typeof(RecordScanRequestDto))]
[JsonSerializable(typeof(ResolveInventoryPhysicalRequestDto))]
[JsonSerializable(typeof(InventoryPhysicalSessionDto))]
[JsonSerializable(typeof(InventoryPhysicalScanDto))]
[JsonSerializable(typeof(List<InventoryPhysicalScanDto>))]
[JsonSerializable(typeof(ScanResolutionDto))]
[JsonSerializable(typeof(ScanResultDto))]
[JsonSerializable(typeof(InventoryReconciliationDto))]
[JsonSerializable(typeof(InventoryDiscrepancyBucketDto))]
[JsonSerializable(typeof(InventoryDiscrepancyDto))]
[JsonSerializable(typeof(InventoryDiscrepancySelectionDto))]
[JsonSerializable(typeof(List<InventoryDiscrepancySelectionDto>))]
[JsonSerializable(typeof(InventoryResolveResultDto))]
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, GenerationMode = JsonSourceGenerationMode.Default)]
public partial class InventoryJsonContext : JsonSerializerContext;
