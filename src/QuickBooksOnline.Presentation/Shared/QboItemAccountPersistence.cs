using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.Shared;

/// <summary>
/// Persistence shared by the QBO item-matching screens. The user picks Income / COGS / Asset
/// accounts per product; this writes those picks back to <c>ProductCompany</c> so the picks survive
/// navigation. It reads the just-set mapping straight off the rows and writes it whole, so the
/// caller never has to hand over a selection.
/// </summary>
/// <remarks>
/// Scoped to <paramref name="companyContext"/>'s active company; nothing is written when no company
/// is active.
/// </remarks>
internal static class QboItemAccountPersistence
{
    /// <summary>
    /// Saves each row's account picks to its ProductCompany record under the active company. A
    /// failure on one row is logged and shown on that row, and the loop moves on to the next row.
    /// </summary>
    public static async Task PersistItemAccountsAsync(
        IGaltaroClient client,
        IQboCompanyContext companyContext,
        ILogger logger,
        IReadOnlyList<QboItemRow> rows,
        CancellationToken ct = default)
    {
        // With no active company, or a null or empty list, nothing is sent and no row is touched.
        if (companyContext.ActiveCompanyId is not int companyId || rows is null || rows.Count == 0)
        {
            return;
        }

        foreach (var row in rows)
        {
            // A row with all three picks empty is skipped. A row with at least one pick is sent
            // whole, empty names included.
            if (string.IsNullOrEmpty(row.IncomeAccountName)
                && string.IsNullOrEmpty(row.CogsAccountName)
                && string.IsNullOrEmpty(row.AssetAccountName))
            {
                continue;
            }

            try
            {
                await client.GaltaroTenant.QuickBooksOnline.SaveItemAccountsAsync(new QboSaveItemAccountsRequestDto(
                    companyId,
                    row.ProductCompanyId,
                    row.IncomeAccountName,
                    row.CogsAccountName,
                    row.AssetAccountName));
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Failed to persist QBO item accounts for ProductCompany {ProductCompanyId}", row.ProductCompanyId);
                // Only a failing row gets an error message. A row that saves keeps whatever
                // message it already had.
                row.ErrorMessage = $"Couldn't save the account pick: {ex.Message}";
            }
        }
    }
}
