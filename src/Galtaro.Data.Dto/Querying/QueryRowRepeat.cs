namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// Writes <c>ceiling(parameter)</c> copies of the full output row.
/// </summary>
public sealed record QueryRowRepeat
{
    /// <summary>
    /// The maximum number of copies written for one row.
    /// </summary>
    public const int MaxCopies = 500;

    /// <summary>
    /// Gets the positive-value parameter containing the desired copy count.
    /// </summary>
    public string CountParameter
    {
        // The count is rounded up, so a value of 2.5 writes 3 copies, limited to MaxCopies.
        get;
        init;
    } = string.Empty;

    /// <summary>
    /// Gets the column receiving the one-based copy index.
    /// </summary>
    public string IndexColumn
    {
        // Copies are numbered from one, so the third of three copies gets index 3.
        get;
        init;
    } = string.Empty;

    /// <summary>
    /// Gets the column receiving the total number written.
    /// </summary>
    public string CountColumn
    {
        // Holds the number actually written, which is MaxCopies when the requested count exceeds
        // it.
        get;
        init;
    } = string.Empty;
}
