using System.ComponentModel;
using System.Diagnostics;
using System.Net.Http;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>
/// Makes sure QBFC 16 is installed before a QBD seat is used.
/// </summary>
public static class QbfcInstaller
{
    /// <summary>
    /// SHA-256 of the installer, pinned. A download that doesn't match is never run.
    /// </summary>
    public const string Sha256 = "512277eef635284757109535bb0153a92f649eafa057450dfef7a58b01c65f0d";

    public static readonly Uri DownloadUri =
        new("https://www.connector-downloads.example/downloads/quickbooks/QBFC16_0Installer.exe");

    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromMinutes(5) };

    public static bool IsInstalled()
    {
        // Off Windows there's no COM registry, so the connector always counts as absent there.
        if (!OperatingSystem.IsWindows()) return false;
        try
        {
            // The COM class has to be registered and its in-process server file has to exist.
            using RegistryKey? hive =
                RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry64);
            using RegistryKey? clsid = hive.OpenSubKey(ProgId + @"\CLSID");
            // The ProgId's CLSID default value leads to the InprocServer32 path. A missing key,
            // value or DLL file means not installed.
            if (clsid?.GetValue(null) is not string id) return false;
            using RegistryKey? server = hive.OpenSubKey(@"CLSID\" + id + @"\InprocServer32");
            return server?.GetValue(null) is string dll &&
                File.Exists(Environment.ExpandEnvironmentVariables(dll));
        }
        catch
        {
            // Can't read it isn't the same as it's absent; let the export find out, where the
            // error names the right thing to do.
            return true;
        }
    }

    private const string ProgId = "QBFC16.QBSessionManager";
    private const int ErrorCancelled = 1223;

    /// <summary>
    /// Downloads the pinned installer and runs it elevated.
    /// </summary>
    /// <returns>
    /// <c>true</c> once the installer has exited. <c>false</c> if the user declined the UAC prompt.
    /// </returns>
    /// <exception cref="QbdException">
    /// The installer couldn't be downloaded, didn't match <see cref="Sha256"/>, or didn't start.
    /// </exception>
    public static async Task<bool> DownloadAndInstallAsync(
        IProgress<string> progress,
        CancellationToken ct = default)
    {
        if (!OperatingSystem.IsWindows())
        {
            throw new QbdException("The QuickBooks connector can only be installed on Windows.");
        }

        string dir = Path.Combine(Path.GetTempPath(), "Galtaro");
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, "QBFC16_0Installer.exe");

        progress.Report("Downloading the QuickBooks connector…");
        try
        {
            using HttpResponseMessage response = await Http.GetAsync(DownloadUri, ct);
            // An HTML content type is rejected even with a success status code.
            if (!response.IsSuccessStatusCode ||
                response.Content.Headers.ContentType?.MediaType == "text/html")
            {
                // A 404 or a captive portal's HTML page would otherwise run as a bogus "installer".
                throw new QbdException("The QuickBooks connector isn't available from connector-downloads.example right now. Try again later, or contact support.");
            }
            // The whole download is held in memory and checked against the pinned hash before any
            // byte reaches disk, so the file on disk always matches Sha256.
            byte[] bytes = await response.Content.ReadAsByteArrayAsync(ct);
            if (!string.Equals(
                    Convert.ToHexString(SHA256.HashData(bytes)), Sha256,
                    StringComparison.OrdinalIgnoreCase))
            {
                throw new QbdException("The downloaded QuickBooks connector didn't match the expected file, so Galtaro didn't run it. Contact support.");
            }
            // A file left by an earlier run at the same path is overwritten.
            await File.WriteAllBytesAsync(path, bytes, ct);
        }
        catch (HttpRequestException ex)
        {
            throw new QbdException(
                "Couldn't download the QuickBooks connector (" + ex.Message + "). Check the internet connection and try again.", ex);
        }

        progress.Report("Installing the QuickBooks connector. Answer the Windows prompt and finish the installer…");

        Process? process;
        try
        {
            // "runas", so Windows asks for elevation.
            process = Process.Start(new ProcessStartInfo(path)
            {
                UseShellExecute = true,
                Verb = "runas",
            });
        }
        catch (Win32Exception ex) when (ex.NativeErrorCode == ErrorCancelled)
        {
            // 1223 is the Win32 code for a cancelled operation, returned here when the user
            // declines the UAC prompt. Any other start failure is still thrown.
            return false;
        }
        if (process is null)
        {
            throw new QbdException("Windows didn't start the QuickBooks connector installer.");
        }

        using (process)
        {
            // Cancelling stops the wait but doesn't end the installer. In that case the downloaded
            // file is not deleted.
            await process.WaitForExitAsync(ct);
        }
        // A failed delete is ignored; the installer has already exited, so the result is
        // unaffected.
        try { File.Delete(path); } catch { /* left for %TEMP% */ }
        return true;
    }
}
