/*
 * Settings holder for a Cayan provider; every string field defaults to empty, so none starts null.
 */
namespace Galtaro.Data.Dto.Payments;

public class CayanProviderConfigDto
{
    public string Name { get; set; } = string.Empty;
    public string SiteId { get; set; } = string.Empty;
    public string Key { get; set; } = string.Empty;
    public string RegisterNumber { get; set; } = string.Empty;
    public string ServiceAddress { get; set; } = string.Empty;
}
