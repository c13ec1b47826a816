/*
 * One pet photo as shown to a consumer, with its document id, links and whether the customer added
 * it.
 */
namespace Galtaro.Data.Dto.ConsumerAccounts;

public class ConsumerPetPhotoDto
{
    public int DocumentId { get; set; }
    public int PetId { get; set; }
    public string Url { get; set; }
    public string? ThumbnailUrl { get; set; }
    public string Name { get; set; } = string.Empty;
    public DateTime CreateTime { get; set; }
    public bool AddedByCustomer { get; set; }
}
