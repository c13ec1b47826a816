namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// A rendered report ready to print, one image per page.
/// </summary>
public class ReportPrintPages
{
    public string ReportName { get; set; } = string.Empty;
    public double PageWidth { get; set; }
    public double PageHeight { get; set; }
    public List<byte[]> Pages { get; set; } = new();
}
