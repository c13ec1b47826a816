using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// Native save-file export for the datatable grids' Export buttons: builds a
/// CSV from already-loaded rows (header names must already be humanized by
/// the caller) and lets the user pick a destination. The CSV is unpaginated —
/// it is exactly what the grid has loaded, every loaded column.
/// </summary>
public static class CsvExportHelper
{
    /// <summary>
    /// Rows are not checked against the header count; a short or long row is written as is.
    /// </summary>
    public static string Build(
        IReadOnlyList<string> headers,
        IEnumerable<IReadOnlyList<string>> rows)
    {
        var sb = new StringBuilder();
        sb.AppendLine(string.Join(',', headers.Select(Escape)));
        foreach (var row in rows)
            sb.AppendLine(string.Join(',', row.Select(Escape)));
        return sb.ToString();
    }

    /// <summary>
    /// Null and empty both become an empty field, so a null cell and an empty string are
    /// indistinguishable in the output.
    /// </summary>
    public static string Escape(string? value)
    {
        if (string.IsNullOrEmpty(value)) return string.Empty;
        // Leading or trailing spaces also force quoting so readers that trim unquoted fields keep
        // them; embedded quotes are doubled.
        if (value.IndexOfAny([',', '"', '\r', '\n']) >= 0
            || value[0] == ' ' || value[^1] == ' ')
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        return value;
    }

    public static async Task<bool> SaveAsync(string suggestedFileName, string csv)
    {
        var picker = new FileSavePicker
        {
            SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
            SuggestedFileName = suggestedFileName,
            FileTypeChoices = { { "CSV", new List<string> { ".csv" } } },
        };

        // user32 exists only on Windows; elsewhere the picker needs no owner handle.
        if (OperatingSystem.IsWindows())
            InitializeWithWindow.Initialize(picker, GetActiveWindow());

        var file = await picker.PickSaveFileAsync();
        // A cancelled picker returns false and writes nothing.
        if (file is null) return false;

        // Written as UTF-8 so non-ASCII cell text survives.
        await FileIO.WriteTextAsync(file, csv, Windows.Storage.Streams.UnicodeEncoding.Utf8);
        return true;
    }

    [DllImport("user32.dll")]
    private static extern nint GetActiveWindow();
}
