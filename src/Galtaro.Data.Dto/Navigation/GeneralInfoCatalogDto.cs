namespace Galtaro.Data.Dto.Navigation;

/// <summary>
/// The general info panels and the cards hidden on them.
/// </summary>
public class GeneralInfoCatalogDto
{
    public List<string> Panels { get; set; } = new();
    public List<string> HiddenCards { get; set; } = new();
}
