/*
 * Company identity and display data: an optional geocode and optional back and fore colors held as
 * integers.
 */
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Data.Dto.Companies;

public class CompanyDto : IHasIntId
{
    public int Id { get; set; }
    public Geocode? Geocode { get; set; }
    public int? BackColor { get; set; }
    public int? ForeColor { get; set; }
    public string Name { get; set; } = string.Empty;
}
