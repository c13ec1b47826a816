/*
 * A tax code record with its id, name, rate, code and status flags.
 */
namespace Galtaro.Data.Dto.Taxes
{
    public class TaxCodeDto : IHasIntId
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        /// <summary>
        /// A decimal, so the rate is held in exact base-10 form without floating-point rounding.
        /// </summary>
        public decimal TaxRate { get; set; }
        public string? Code { get; set; }
        public bool IsInactive { get; set; }
        public bool IsUserCreated { get; set; }
    }
}
