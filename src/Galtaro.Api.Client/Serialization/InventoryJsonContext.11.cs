/*
 * Declares a System.Text.Json source-generated serialization context for the inventory move, pick
 * list, physical count and reconciliation DTOs. At compile time the source generator supplies the
 * rest of this partial class, so callers can pass InventoryJsonContext.Default to JsonSerializer
 * instead of relying on reflection-based metadata.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Enums;
using Galtaro.Data.Dto.Inventory.Requests;

namespace Galtaro.Api.Client.Serialization
{
    // These options apply to every listed type: a property named MoveId is written as "moveId",
    // and output carries no indentation. Closed generics such as List<PickListItemDto> and
    // PagedResult<InventoryMoveListItemDto> are listed separately so they can be serialized as
    // top-level values, for example a response body that is a bare array.
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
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
    public partial class InventoryJsonContext : JsonSerializerContext
    {
    }
}
