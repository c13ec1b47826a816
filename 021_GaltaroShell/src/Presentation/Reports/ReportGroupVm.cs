namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// A titled group of report tiles; the list is stored as given, not copied.
/// </summary>
public sealed class ReportGroupVm
{
    public ReportGroupVm(
        string title,
        IReadOnlyList<ReportTileVm> reports)
    {
        Title = title;
        Reports = reports;
    }

    public string Title { get; }

    public IReadOnlyList<ReportTileVm> Reports { get; }
}
