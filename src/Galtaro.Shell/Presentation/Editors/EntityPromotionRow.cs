/*
 * Holds one promotion row, treats it as blank unless its id is positive, and maps it to a
 * CustomerPromotionDto.
 */
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Editors;

public sealed class EntityPromotionRow
{
    public int PromotionId { get; set; }

    public string PromotionCode { get; set; } = string.Empty;

    public bool IsBlank()
    {
        return PromotionId <= 0;
    }

    /// <summary>
    /// A null code becomes an empty string in the DTO.
    /// </summary>
    public CustomerPromotionDto ToDto()
    {
        return new CustomerPromotionDto
        {
            PromotionId = PromotionId,
            PromotionCode = PromotionCode ?? string.Empty
        };
    }
}
