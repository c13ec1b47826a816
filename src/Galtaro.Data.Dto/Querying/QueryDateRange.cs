namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// Adds a derived exclusive date end for a BETWEEN-style user range.
/// </summary>
public sealed record QueryDateRange
{
    /// <summary>
    /// Gets the inclusive lower-bound parameter.
    /// </summary>
    public string From
    {
        get;
        init;
    } = string.Empty;

    /// <summary>
    /// Gets the inclusive upper-bound parameter.
    /// </summary>
    public string Through
    {
        get;
        init;
    } = string.Empty;

    /// <summary>
    /// Gets the date parameter emitted as one day after <see cref="Through"/>.
    /// </summary>
    public string EndToken
    {
        // Derived as Through plus one day, so a Through of the 10th yields an end of the 11th,
        // compared exclusively.
        get;
        init;
    } = string.Empty;
}
