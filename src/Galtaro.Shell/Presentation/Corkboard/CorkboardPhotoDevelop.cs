using System.Collections.Generic;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// Photo cards develop like instant photos each time the board is shown: once per photo per showing.
/// </summary>
public static class CorkboardPhotoDevelop
{
    private static readonly HashSet<int> Developed = [];

    /// <summary>The board came on screen: every photo on it may develop again.</summary>
    public static void BoardShown() => Developed.Clear();

    /// <summary>True the first time a photo asks in this showing of the board.</summary>
    public static bool TakeDevelop(int cardId) => Developed.Add(cardId);
}
