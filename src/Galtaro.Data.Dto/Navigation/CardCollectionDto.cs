namespace Galtaro.Data.Dto.Navigation;

/// <summary>
/// The cards a user keeps on one card panel, in order.
/// </summary>
public class CardCollectionDto
{
    public List<string> Cards { get; set; } = new();

    /// <summary>
    /// Where the panel sits for each column count the page can show (key: the column count).
    /// </summary>
    public Dictionary<int, ControlLayoutDefinition> Layouts { get; set; } = new();
}
