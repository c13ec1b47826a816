using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardCardView : Grid
{
    public CorkboardCardView(CorkboardCardDto card, bool stacked) { }
}
