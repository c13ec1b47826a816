/*
 * Carries a list of entity ids, which starts empty rather than null.
 */
namespace Galtaro.Data.Dto.Entities;

public class SearchRecipientsRequestDto {
	public List<int> EntityIds { get; set; } = new();
}
