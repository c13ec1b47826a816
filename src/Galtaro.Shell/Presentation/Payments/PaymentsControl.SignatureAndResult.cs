/*
 * Builds an order-independent key for a multi-invoice payment request and shows a posting result
 * as one line per company plus a summary.
 */
using System.Linq;
using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Shell.Presentation.Payments;

public sealed partial class PaymentsControl : Microsoft.UI.Xaml.Controls.UserControl
{
    // Composite signature of a request: entity + method + category + date
    // + payload type + allocations ordered by company and order.
    private static string BuildIdempotencySignature(MultiInvoicePaymentRequestDto r)
    {
        // Sorting by company, then order, gives the same key whatever order allocations were added
        // in, e.g. (2,5,10) and (1,7,4) both give "1:7:4;2:5:10".
        string allocSig = string.Join(";", r.Allocations
            .OrderBy(a => a.CompanyId)
            .ThenBy(a => a.OrderId)
            .Select(a => $"{a.CompanyId}:{a.OrderId}:{a.Amount}"));

        // A null payload becomes an empty segment, because string.Join writes null elements as
        // empty.
        return string.Join("|",
            r.EntityId, r.PaymentMethodId, r.PaymentCategoryId, r.PaymentDate,
            r.PaymentPayload?.GetType().Name, allocSig);
    }

    private void ShowResult(MultiInvoicePaymentResultDto result)
    {
        var lines = result.CompanyResults.Select(r =>
        {
            // A blank name falls back to the id, e.g. "Company 7".
            string company = string.IsNullOrWhiteSpace(r.CompanyName) ? $"Company {r.CompanyId}" : r.CompanyName;
            string amount = r.Amount.ToString("C", System.Globalization.CultureInfo.CurrentCulture);
            if (r.Approved)
                return $"✓ {company}: {amount} approved";
            return $"✗ {company}: {amount} failed{(string.IsNullOrWhiteSpace(r.Error) ? "" : " — " + r.Error)}";
        }).ToList();

        // AllApproved is tested first, so AnyApproved only decides between partial and failed.
        ResultSummaryText.Text = result.AllApproved
            ? "Payment posted."
            : result.AnyApproved
                ? "Partially posted — some companies failed."
                : "Payment failed.";

        ResultList.ItemsSource = lines;
        ResultPanel.Visibility = Visibility.Visible;
    }
}
