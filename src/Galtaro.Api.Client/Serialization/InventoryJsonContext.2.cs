using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Enums;
using Galtaro.Data.Dto.Inventory.Requests;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-generated <see cref="JsonSerializerContext"/> for every type crossing the wire
/// in the inventory subsystem: paged move list, move detail, move creation/mutation
/// requests, and physical-inventory/reconciliation.
/// <para>
/// Properties are written in camelCase, so one context serves both requests and responses.
/// </para>
/// </summary>
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
// Move detail / mutation responses
[JsonSerializable(typeof(InventoryMoveInformationDto))]
[JsonSerializable(typeof(InventoryMoveListItemDto))]
[JsonSerializable(typeof(PagedResult<InventoryMoveListItemDto>))]
[JsonSerializable(typeof(InventoryMoveItemDto))]

// Move mutation requests (camelCase over the wire, so request/response share casing)
[JsonSerializable(typeof(NewInventoryMoveRequestDto))]
[JsonSerializable(typeof(AddInventoryMoveItemRequestDto))]
[JsonSerializable(typeof(ScanInventoryMoveItemRequestDto))]

// Pick list
[JsonSerializable(typeof(PickListItemDto))]
[JsonSerializable(typeof(List<PickListItemDto>))]

// Physical inventory / reconciliation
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
