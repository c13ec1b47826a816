/*
 * Resolves Group-item links for item rows that are linked to a bundle and have a chosen remedy,
 * calling the tenant QuickBooks Online client once per row, one at a time. Each call's progress
 * appears as an activity entry that is created before the call and then updated with the server
 * message and a status.
 */
using System.Collections.Immutable;
using Microsoft.Extensions.Logging;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.InvoiceSend;

public partial record InvoiceSendModel
{
    /// <summary>
    /// Fires one ResolveBundleLink call per pending unlink, in list-row order.
    /// </summary>
    private async ValueTask ResolveBundleUnlinkAsync(IReadOnlyList<int>? itemScope, int companyId)
    {
        var itemRows = await ItemRows;
        // A null itemScope keeps every eligible row, and a null ItemRows gives an empty list.
        var rows = itemRows?
            .Where(r => r.IsLinkedToBundle && r.HasBundleChoice)
            .Where(r => itemScope is null || itemScope.Contains(r.ProductCompanyId))
            .ToList() ?? [];

        if (rows.Count == 0)
        {
            return;
        }

        foreach (var row in rows)
        {
            var newName = row.BundleNewName?.Trim();
            // Whitespace-only names are rejected after trimming, so that row gets a warning and no
            // call.
            if (string.IsNullOrWhiteSpace(newName))
            {
                AddActivity($"{row.Name}: enter a name before resolving.", ActivityEntryStatus.Warning);
                continue;
            }

            // The returned entry is updated in place once the call finishes.
            var entry = AddActivity($"Unlinking {row.Name} from Group item \"{row.BundleName}\"...");

            try
            {
                var result = await _client.GaltaroTenant.QuickBooksOnline.ResolveBundleLinkAsync(
                   companyId, row.ProductCompanyId, row.BundleRemedy, newName!);
                entry.Text = $"{row.Name}: {result.Message}";
                entry.Status = result.Success ? ActivityEntryStatus.Success : ActivityEntryStatus.Error;
            }
            catch (Exception ex)
            {
                // The exception is logged and shown on the entry rather than rethrown, so the
                // remaining rows still run.
                _logger.LogError(ex, "Resolving bundle link failed for ProductCompany {Id}", row.ProductCompanyId);
                entry.Text = $"{row.Name}: {ex.Message}";
                entry.Status = ActivityEntryStatus.Error;
            }
        }
    }
}
