/*
 * Carries a titled group of report tiles, with an optional glyph and description, all set once
 * through the constructor.
 */
namespace Galtaro.Shell.Presentation.Reports;

public sealed class ReportGroupVm
{
    public ReportGroupVm(
        string title,
        IReadOnlyList<ReportTileVm> reports,
        string? glyph = null,
        string? description = null)
    {
        Title = title;
        // Keeps the caller's list reference without copying it, so later changes to that list show
        // through Reports.
        Reports = reports;
        Glyph = glyph;
        Description = description;
    }

    public string? Glyph { get; }

    public string? Description { get; }

    public string Title { get; }

    public IReadOnlyList<ReportTileVm> Reports { get; }
}
