/*
 * Picks a URL in fixed priority: the explicitly keyed setting, then a scheduler or PDF-viewer host
 * URL with its marker swapped for the route, then the fallback.
 */
using System;
using Microsoft.Extensions.Configuration;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>Resolves a deep-link URL by sibling-substituting the <c>scheduler</c> or <c>pdf-viewer</c> host, or fallback.</summary>
internal static class ComponentsWebRoute
{
    public static string Resolve(IConfiguration config, string explicitKey, string route, string fallbackUrl)
    {
        // A null config yields null at every step, so the fallback is returned; whitespace-only
        // values count as unset.
        var explicitUrl = config?[explicitKey];
        if (!string.IsNullOrWhiteSpace(explicitUrl))
            return explicitUrl;

        var schedulerUrl = config?["SchedulerHostUrl"];
        if (!string.IsNullOrWhiteSpace(schedulerUrl) && schedulerUrl.Contains("scheduler", StringComparison.OrdinalIgnoreCase))
            return schedulerUrl.Replace("scheduler", route, StringComparison.OrdinalIgnoreCase);

        var pdfUrl = config?["PdfViewerHostUrl"];
        if (!string.IsNullOrWhiteSpace(pdfUrl) && pdfUrl.Contains("pdf-viewer", StringComparison.OrdinalIgnoreCase))
            return pdfUrl.Replace("pdf-viewer", route, StringComparison.OrdinalIgnoreCase);

        return fallbackUrl;
    }
}
