using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Requests;
using Galtaro.Data.Dto.Inventory.Responses;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated JSON context for the inventory API DTOs.
/// </summary>
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase
)]
[JsonSerializable(typeof(InventoryMoveInformationDto))]
[JsonSerializable(typeof(InventoryMoveListItemDto))]
[JsonSerializable(typeof(PagedResult<InventoryMoveListItemDto>))]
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
public partial class InventoryJsonContext : JsonSerializerContext;
