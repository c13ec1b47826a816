namespace Galtaro.Shell.Services.Printing;

/// <summary>
/// The print document named a printer that isn't registered anywhere.
/// </summary>
public sealed class PrinterNotFoundException(string printerName)
    : InvalidOperationException($"Printer \"{printerName}\" not found.")
{
    /// <summary>The printer name exactly as the document named it.</summary>
    public string PrinterName { get; } = printerName;
}
