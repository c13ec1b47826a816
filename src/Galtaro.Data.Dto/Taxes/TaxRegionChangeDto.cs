using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Taxes
{
    /// <summary>
    /// One state or province's upcoming sales tax rate change.
    /// </summary>
    public class TaxRegionChangeDto
    {
        public string Country { get; set; } = string.Empty;
        public string Region { get; set; } = string.Empty;

        /// <summary>The current change date, or null when no change is scheduled.</summary>
        public DateOnly? CurrentChangeDate { get; set; }

        /// <summary>The change date after the current one, or null.</summary>
        public DateOnly? NextChangeDate { get; set; }

        /// <summary>
        /// Files used for regions where IsSst is true.
        /// </summary>
        public string? SstRateFile { get; set; }
        public string? SstBoundaryFile { get; set; }

        /// <summary>When the source was last checked; null when this region has never been checked.</summary>
        public DateTime? CheckedTime { get; set; }

        /// <summary>
        /// The region takes part in the streamlined sales tax program, which carries the rate and
        /// boundary files above.
        /// </summary>
        public bool IsSst { get; set; }

        /// <summary>The jurisdiction levies no sales tax at all.</summary>
        public bool NoSalesTax { get; set; }

        /// <summary>Every known change date, each attributed to its source.</summary>
        public List<TaxRegionChangeDateDto> Dates { get; set; } = new();
    }

    public class TaxRegionChangeDateDto
    {
        public int Id { get; set; }
        /// <summary>
        /// Source tells an automatically found date from a manual one.
        /// </summary>
        public DateOnly EffectiveDate { get; set; }
        public string Source { get; set; } = string.Empty;
        public string? Note { get; set; }
        public DateTime CreateTime { get; set; }
    }

    /// <summary>
    /// A manually added change date.
    /// </summary>
    public class AddTaxRegionChangeDateRequestDto
    {
        /// <summary>
        /// Saved as a change date attributed to a manual source.
        /// </summary>
        public DateOnly EffectiveDate { get; set; }
        public string? Note { get; set; }
    }
}
