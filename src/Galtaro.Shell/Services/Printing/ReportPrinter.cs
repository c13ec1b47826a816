/*
 * Lists installed Windows printers, remembers a chosen printer per report code in local app
 * settings, and prints pre-rendered page images. SettingScope.Key builds the setting key from the
 * client and report code. When it yields null, nothing is saved and nothing is read back.
 * PrintAsync moves printing onto the thread pool. Print validates the printer, picks a paper size
 * matching the report page, then draws one stored image per PrintPage event until every page has
 * been emitted.
 */
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.Versioning;
using Windows.Storage;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Reporting;
using Galtaro.Shell.Services.LocalStorage;

namespace Galtaro.Shell.Services.Printing;

/// <summary>
/// Prints normalized reports through the installed Windows spooler and remembers the selected device per client report code.
/// </summary>
public static class ReportPrinter
{
    public static bool IsAvailable => OperatingSystem.IsWindows();

    public static IReadOnlyList<string> GetPrinters()
    {
        if (OperatingSystem.IsWindows())
        {
            return InstalledPrinters();
        }
        return [];
    }

    /// <summary>
    /// Returns the printer device last selected for this client report code on this device.
    /// </summary>
    public static string? GetSavedPrinter(IGaltaroClient? client, string reportCode)
    {
        var key = SettingKey(client, reportCode);
        // Returns null when there is no key, no stored entry, a non-string entry, or a blank name.
        return key is not null && ApplicationData.Current.LocalSettings.Values.TryGetValue(key, out var stored) && stored is string name && !string.IsNullOrWhiteSpace(name)
            ? name
            : null;
    }

    public static void SavePrinter(IGaltaroClient? client, string reportCode, string printerName)
    {
        var key = SettingKey(client, reportCode);
        if (key is not null)
        {
            ApplicationData.Current.LocalSettings.Values[key] = printerName;
        }
    }

    private static string? SettingKey(IGaltaroClient? client, string reportCode) =>
        SettingScope.Key(client, "Report.", $"Printer.{reportCode}");

    public static Task PrintAsync(string printerName, ReportPrintPages pages, string? outputFile = null)
    {
        if (OperatingSystem.IsWindows())
        {
            // Print is synchronous and blocks until the spooler accepts the job, so it runs via
            // Task.Run. Its exceptions surface through the returned task.
            return Task.Run(() => Print(printerName, pages, outputFile));
        }
        throw new PlatformNotSupportedException("Direct printing is available in the Windows desktop app.");
    }

    [SupportedOSPlatform("windows")]
    private static IReadOnlyList<string> InstalledPrinters() =>
        PrinterSettings.InstalledPrinters.Cast<string>().OrderBy(n => n, StringComparer.CurrentCultureIgnoreCase).ToList();

    [SupportedOSPlatform("windows")]
    private static void Print(string printerName, ReportPrintPages pages, string? outputFile)
    {
        // An empty report prints nothing and returns without checking that the printer exists.
        if (pages.Pages.Count == 0)
        {
            return;
        }

        using var document = new PrintDocument();
        document.PrinterSettings.PrinterName = printerName;
        // Throws PrinterNotFoundException when the name doesn't match a usable installed printer.
        if (!document.PrinterSettings.IsValid)
        {
            throw new PrinterNotFoundException(printerName);
        }

        document.DocumentName = string.IsNullOrWhiteSpace(pages.ReportName) ? "Galtaro report" : pages.ReportName;
        // StandardPrintController prints without showing a progress dialog.
        document.PrintController = new StandardPrintController();
        document.OriginAtMargins = false;
        if (outputFile is not null)
        {
            // The job is spooled to outputFile instead of the physical device.
            document.PrinterSettings.PrintToFile = true;
            document.PrinterSettings.PrintFileName = outputFile;
        }

        // The page size is truncated to whole hundredths of an inch before matching. For example,
        // 850.7 becomes 850.
        var (paper, landscape) = ChoosePaper(document.PrinterSettings, (int)pages.PageWidth, (int)pages.PageHeight);
        document.DefaultPageSettings.PaperSize = paper;
        document.DefaultPageSettings.Landscape = landscape;
        document.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

        // The handler captures index. Each PrintPage event decodes the byte array at that
        // position. HasMorePages stays true until the last page has been drawn.
        var index = 0;
        document.PrintPage += (_, e) =>
        {
            using var stream = new MemoryStream(pages.Pages[index]);
            using var image = System.Drawing.Image.FromStream(stream);
            var graphics = e.Graphics!;
            // For printer graphics, Display units are hundredths of an inch, the same unit as the
            // page size.
            graphics.PageUnit = GraphicsUnit.Display;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // With OriginAtMargins false, the origin sits at the printable area's corner. Shifting
            // by the negative hard margins puts the image's top-left at the paper's physical
            // corner, and the image is scaled to the full page size.
            graphics.DrawImage(image, new RectangleF(-e.PageSettings!.HardMarginX, -e.PageSettings.HardMarginY, (float)pages.PageWidth, (float)pages.PageHeight));
            e.HasMorePages = ++index < pages.Pages.Count;
        };
        document.Print();
    }

    /// <summary>
    /// Matches the report's page size against the driver's paper sizes (hundredths of an inch), upright or rotated.
    /// </summary>
    [SupportedOSPlatform("windows")]
    private static (PaperSize Paper, bool Landscape) ChoosePaper(PrinterSettings printer, int width, int height)
    {
        // Tolerance of 3 hundredths of an inch. For example, a driver size of 827×1169 matches a
        // report page of 826×1169.
        static bool Near(int a, int b) => Math.Abs(a - b) <= 3;

        PaperSize? rotated = null;
        foreach (PaperSize size in printer.PaperSizes)
        {
            // An upright match wins anywhere in the list, even after a rotated match has been
            // seen.
            if (Near(size.Width, width) && Near(size.Height, height))
            {
                return (size, false);
            }
            // Only the first rotated match is kept. For example, a 1100×850 report matches Letter
            // (850×1100) rotated, so it prints landscape.
            if (rotated is null && Near(size.Width, height) && Near(size.Height, width))
            {
                rotated = size;
            }
        }
        // When nothing matches either way, a custom paper size with the report's exact dimensions
        // is created in portrait.
        return rotated is null
            ? (new PaperSize("Report page", width, height), false)
            : (rotated, true);
    }
}
