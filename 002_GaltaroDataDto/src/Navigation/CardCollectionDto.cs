namespace Galtaro.Data.Dto.Navigation;

/// <summary>
/// The cards a user keeps on one card panel, in order.
/// </summary>
public class CardCollectionDto
{
    public List<string> Cards { get; set; } = new();
}
