namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Adds an OrderEntity row linking an existing order to an Entity in a given
/// role. Used by Quick Sale to tag a newly-created sale-only order with the
/// retail CASH CUSTOMER (OrderRoleId=2, matches Web's
/// `RetailCustomerOrderRoleId`) so it shows up in the customer's order history.
/// </summary>
public class AddOrderEntityRequestDto
{
    /// <summary>
    /// A plain int; Quick Sale sends 2, which has to stay in step with the value Web uses.
    /// </summary>
    public int OrderRoleId { get; set; }
    public int EntityId { get; set; }
}
