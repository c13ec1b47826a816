/*
 * Tells whether a document is a stored PDF and opens its original file. Opening first asks the
 * client for the document again to get a current URL, keeping the stored one if that fails. On
 * desktop platforms it downloads the bytes into a temp folder and opens them with the shell;
 * elsewhere it passes the URL to the system launcher. Callers get null on success, or a message to
 * show.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Windows.System;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Documents;

namespace Galtaro.Shell.Presentation.Documents;

internal static class OriginalPdfOpener
{
	/// <summary>
	/// Shared by every download; the five-minute timeout allows for large files.
	/// </summary>
	private static readonly HttpClient Http = new HttpClient
	{
		Timeout = TimeSpan.FromMinutes(5)
	};

	public static bool IsStoredPdf(DocumentDto d)
	{
		// External references never count, even with a PDF content type.
		if (d.StorageType != DocumentStorageType.ExternalReference)
		{
			if (!string.Equals(d.ContentType, "application/pdf", StringComparison.OrdinalIgnoreCase))
			{
				// Falls back to the name, so "Report.PDF" with a generic content type still
				// counts.
				return Path.GetExtension(d.Name ?? string.Empty).Equals(".pdf", StringComparison.OrdinalIgnoreCase);
			}
			return true;
		}
		return false;
	}

	public static async Task<string?> OpenAsync(IGaltaroClient client, DocumentDto doc)
	{
		try
		{
			string url = doc.Url;
			string? fresh;
			// A failed refresh is swallowed, so the stored URL is used.
			try
			{
				if (client != null && !string.IsNullOrEmpty(fresh = (await client.GaltaroTenant.Document.GetAsync(doc.Id))?.Url))
				{
					url = fresh;
				}
				fresh = null;
			}
			catch (Exception)
			{
			}
			Uri result;
			if (!Uri.TryCreate(url, UriKind.Absolute, out result))
			{
				return "The original PDF couldn't be found.";
			}
			if (!OperatingSystem.IsBrowser() && (OperatingSystem.IsWindows() || OperatingSystem.IsMacOS() || OperatingSystem.IsLinux()))
			{
				byte[] array = await Http.GetByteArrayAsync(result);
				string text = Path.Combine(Path.GetTempPath(), "GaltaroDocuments");
				Directory.CreateDirectory(text);
				// The id prefix keeps different documents with equal names apart.
				string path = Path.Combine(text, $"{doc.Id}-{SafePdfFileName(doc.Name)}");
				try
				{
					await File.WriteAllBytesAsync(path, array);
				}
				catch (IOException) when (File.Exists(path))
				{
				}
				Process.Start(new ProcessStartInfo(path)
				{
					UseShellExecute = true
				});
				return null;
			}
			return await Launcher.LaunchUriAsync(result) ? null : "The original PDF couldn't be opened.";
		}
		catch (Exception)
		{
			return "The original PDF couldn't be retrieved. Try again in a moment.";
		}
	}

	/// <summary>
	/// For example, a null name becomes "document.pdf" and "a:b" becomes "a_b.pdf" on Windows.
	/// </summary>
	private static string SafePdfFileName(string? name)
	{
		string text = DocumentContentTypeHelper.CleanDisplayName(name ?? string.Empty);
		char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
		foreach (char oldChar in invalidFileNameChars)
		{
			text = text.Replace(oldChar, '_');
		}
		text = text.Trim();
		if (string.IsNullOrEmpty(text))
		{
			text = "document";
		}
		if (!text.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
		{
			return text + ".pdf";
		}
		return text;
	}
}
