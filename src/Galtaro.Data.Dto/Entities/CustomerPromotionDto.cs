/*
 * Holds one promotion applied to an entity; its values are fixed once object initialization ends.
 */
namespace Galtaro.Data.Dto.Entities
{
    public sealed record CustomerPromotionDto
    {
        /// <summary>
        /// Keeps PromotionCode non-null and dates the promotion to today's local date at midnight
        /// unless an initializer overrides them.
        /// </summary>
        public CustomerPromotionDto()
        {
            PromotionCode = string.Empty;
            PromotionDate = DateTime.Today;
        }

        #region Init Methods
        public int Id { get; init; }

        public int EntityId { get; init; }

        public int PromotionId { get; init; }

        public string PromotionCode { get; init; }
        
        public DateTime PromotionDate { get; init; }
        #endregion
    }
}
