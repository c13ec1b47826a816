/*
 * Wraps an order list DTO as a keyed row for a list view, computing its status, delete right and
 * culture-formatted text from the DTO each time a property is read.
 */
using System.Collections.Immutable;
using Uno.Extensions.Equality;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial record OrderListRow(OrderListItemDto Dto) : IKeyEquatable<OrderListRow>, IKeyed<int>
{
	public int Id => Dto.Id;
	public string Display => $"#{Dto.Id}";
	public bool IsPosted => Dto.OrderStatusId == 2; // 2 = Posted
	/// <summary>
	/// Posted rows are never deletable; otherwise the permission service is resolved on every read,
	/// and a missing service means false.
	/// </summary>
	public bool CanDelete => !IsPosted && (ServiceLocator.GetService<IPermissionService>()
		?.HasPermission(PermissionEnum.OrdersDelete) ?? false);
	/// <summary>
	/// Any status other than 2 shows as Unposted.
	/// </summary>
	public string StatusLabel => IsPosted ? "Posted" : "Unposted";
	public string OrderTypeName => Dto.OrderTypeName;
	public decimal Total => Dto.Total;
	public decimal Balance => Dto.Balance;
	public string TotalDisplay => Dto.Total.ToString("C");
	public string BalanceDisplay => Dto.Balance.ToString("C");
	public string OrderDateDisplay => Dto.OrderDate.ToString("d");
	/// <summary>
	/// Stays null when the order has no installed date.
	/// </summary>
	public string? InstalledDateDisplay => Dto.InstalledDate?.ToString("d");
}
