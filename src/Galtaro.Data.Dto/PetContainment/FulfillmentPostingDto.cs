/*
 * Fulfillment posting request for a date and companies, plus counts of orders created and
 * shipments posted.
 */
namespace Galtaro.Data.Dto.PetContainment;

public class PostFulfillmentDto
{
    public DateOnly ProcessDate { get; set; }
    public List<int> CompanyIds { get; set; } = new();
}

public class FulfillmentPostResultDto
{
    public int OrdersCreated { get; set; }
    public int ShipmentsPosted { get; set; }
}
