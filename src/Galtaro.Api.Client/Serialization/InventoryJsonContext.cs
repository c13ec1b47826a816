/*
 * Holds System.Text.Json source-generated serialization metadata for the inventory DTOs: moves,
 * pick lists, physical-count sessions, scans and reconciliation. Code can read type info such as
 * InventoryJsonContext.Default.ScanResultDto instead of relying on reflection. Only the types
 * listed below, including the closed generic List and PagedResult forms, get generated metadata
 * here.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Requests;

namespace Galtaro.Api.Client.Serialization
{
    // These options apply to every listed type: Default mode generates both metadata and fast-path
    // code, camelCase turns a property named Quantity into "quantity", and output is written
    // without indentation.
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]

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
