/*
 * Wraps the inventory move endpoints as typed async calls through the inherited tenant-area
 * helpers. The list and pick-list queries build a parameter dictionary, and the other calls pass a
 * path relative to the area, plus a request DTO where needed. The item, scan, delete-item and post
 * calls take the move id returned by creation, and each returns the whole updated move, so a
 * caller can replace its copy instead of fetching again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Inventory;

namespace Galtaro.Api.Client.Areas.Inventory;

/// <summary>
/// The <c>/api/v1/t/inventorymove</c> area — receiving document layer.
/// </summary>
public class InventoryMoveArea : Galtaro.Api.Client.Infrastructure.GaltaroTenantAreaBase
{
	/// <summary>
	/// The "inventorymove" segment is the base every relative path below builds on; an empty path
	/// targets the area root itself.
	/// </summary>
	public InventoryMoveArea(Galtaro.Api.Client.Infrastructure.IAuthenticatedWebClient client)
		: base(client, "inventorymove")
	{
	}

	/// <summary>GET /api/v1/t/inventorymove</summary>
	public async Task<PagedResult<InventoryMoveListItemDto>?> GetInventoryMovesAsync(
		int page = 1,
		int pageSize = 50,
		DateOnly? from = null,
		DateOnly? to = null,
		bool includePosted = false)
	{
		// Paging and the posted flag are always sent, so the server receives the defaults (page 1,
		// 50 per page, unposted only) even when the caller passes nothing.
		var p = new Dictionary<string, object?>
		{
			["page"] = page,
			["pageSize"] = pageSize,
			["includePosted"] = includePosted
		};
		// Each date bound becomes a key only when supplied, so an open end sends no parameter at
		// all rather than an empty one.
		if (from.HasValue)
		{
			// For DateOnly, the "o" format is ISO yyyy-MM-dd with no time or zone part.
			p["from"] = from.Value.ToString("o");
		}

		if (to.HasValue)
		{
			p["to"] = to.Value.ToString("o");
		}

		// An empty relative path makes this a GET on the area root, with the dictionary as its
		// query.
		return await this.GetAsync<PagedResult<InventoryMoveListItemDto>>(string.Empty, p);
	}

	/// <summary>GET /api/v1/t/inventorymove/{id}</summary>
	public async Task<InventoryMoveInformationDto?> GetInventoryMoveAsync(int inventoryMoveId)
		=> await this.GetAsync<InventoryMoveInformationDto>($"{inventoryMoveId}");

	/// <summary>POST /api/v1/t/inventorymove</summary>
	public async Task<InventoryMoveInformationDto?> CreateInventoryMoveAsync(NewInventoryMoveRequestDto request)
		=> await this.PostAsync<InventoryMoveInformationDto>(string.Empty, request);

	/// <summary>DELETE /api/v1/t/inventorymove/{id}</summary>
	public async Task DeleteInventoryMoveAsync(int inventoryMoveId)
		=> await this.DeleteAsync($"{inventoryMoveId}");

	/// <summary>POST /api/v1/t/inventorymove/{id}/items</summary>
	public async Task<InventoryMoveInformationDto?> AddItemAsync(
		int inventoryMoveId,
		AddInventoryMoveItemRequestDto request)
		=> await this.PostAsync<InventoryMoveInformationDto>($"{inventoryMoveId}/items", request);

	/// <summary>POST /api/v1/t/inventorymove/{id}/scan</summary>
	/// <remarks>Scan mode — resolves a SKU/raw code and adds one item to the receipt.</remarks>
	public async Task<InventoryMoveInformationDto?> ScanItemAsync(
		int inventoryMoveId,
		ScanInventoryMoveItemRequestDto request)
		=> await this.PostAsync<InventoryMoveInformationDto>($"{inventoryMoveId}/scan", request);

	/// <summary>DELETE /api/v1/t/inventorymove/{id}/items/{itemId}</summary>
	/// <remarks>Undo a scan — removes one item from the receipt.</remarks>
	public async Task<InventoryMoveInformationDto?> DeleteItemAsync(int inventoryMoveId, int itemId)
		=> await this.DeleteAsync<InventoryMoveInformationDto>($"{inventoryMoveId}/items/{itemId}");

	/// <summary>GET /api/v1/t/inventorymove/picklist</summary>
	/// <remarks>Pending outbound moves for scan-to-away.</remarks>
	public async Task<List<PickListItemDto>?> GetPickListAsync(
		int entityId,
		int orderRoleId,
		int inventoryLocationId,
		DateOnly? from = null,
		DateOnly? to = null,
		bool includePosted = false)
	{
		// The entity, order role and location are required and always sent; only the date window
		// is optional.
		var p = new Dictionary<string, object?>
		{
			["entityId"] = entityId,
			["orderRoleId"] = orderRoleId,
			["inventoryLocationId"] = inventoryLocationId,
			["includePosted"] = includePosted
		};
		// As in the list query, a date bound is added only when supplied.
		if (from.HasValue)
		{
			p["from"] = from.Value.ToString("o");
		}

		if (to.HasValue)
		{
			p["to"] = to.Value.ToString("o");
		}

		// Unlike the list call, this returns a plain list with no paging.
		return await this.GetAsync<List<PickListItemDto>>("picklist", p);
	}

	/// <summary>POST /api/v1/t/inventorymove/{id}/post</summary>
	/// <remarks>
	/// Posts the receipt: stock updates, transactions, customer order
	/// reservation/shipping, vendor order receiving.
	/// </remarks>
	public async Task<InventoryMoveInformationDto?> PostInventoryMoveAsync(int inventoryMoveId)
		=> await this.PostAsync<InventoryMoveInformationDto>($"{inventoryMoveId}/post");
}
