/*
 * Holds the recipient rows, a count of entities without contacts and a Truncated flag. The list
 * starts empty.
 */
namespace Galtaro.Data.Dto.Entities;

public class SearchRecipientsResultDto {
	public List<SearchRecipientDto> Recipients { get; set; } = new();
	public int EntitiesWithoutContacts { get; set; }
	public bool Truncated { get; set; }
}
