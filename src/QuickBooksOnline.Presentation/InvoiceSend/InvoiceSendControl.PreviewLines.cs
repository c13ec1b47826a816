using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using QuickBooksOnline.Presentation.BillSend;
using QuickBooksOnline.Presentation.Shared;
using WinUI.TableView;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.InvoiceSend;

/// <summary>
/// Orchestration of the <b>Invoice Send</b> flow.
/// </summary>
public sealed partial class InvoiceSendControl : IQboSectionGrids
{
	/// <summary>
	/// Predicate backing the customer-rename "will be renamed" list.
	/// </summary>
	private static bool IsRenameSelectedCustomer(QboCustomerRow r)
		=> r.RenameSelected && !string.IsNullOrWhiteSpace(r.StaleNameExpected);

	/// <summary><see cref="IsRenameSelectedCustomer"/>'s counterpart for the text template.</summary>
	private static string RenameLineText(QboCustomerRow r) => $"  • \"{r.StaleNameCurrent}\"  →  \"{r.StaleNameExpected}\"";

	/// <summary>Predicate backing the "bundles will be rebuilt" list. See <see cref="IsRenameSelectedCustomer"/>.</summary>
	private static bool IsBundleFixSelected(QboItemRow r) => r.IsLinkedToBundle && r.HasBundleChoice;

	/// <summary>
	/// <see cref="IsBundleFixSelected"/>'s counterpart for the text template — the line says whether
	/// the accounting name or the QuickBooks Group item gets renamed.
	/// </summary>
	private static string BundleFixLineText(QboItemRow r)
	{
		// A blank or whitespace-only new name still produces a preview line, shown as "(no name
		// entered)"; otherwise the name is trimmed, so "  Kit A " appears as "Kit A".
		var target = string.IsNullOrWhiteSpace(r.BundleNewName) ? "(no name entered)" : r.BundleNewName.Trim();

		// Any remedy other than ReLinkAccountingNode takes this branch: the accounting name
		// changes and the item is then created in QuickBooks, so the line names the accounting
		// item by r.Name.
		if (r.BundleRemedy != QboBundleLinkRemedy.ReLinkAccountingNode)
		{
			return $"  • {r.Name}: accounting name  →  \"{target}\", then created in QuickBooks";
		}

		// Relinking keeps the accounting node and renames the QuickBooks Group item instead, so
		// the line shows the bundle's current QuickBooks name.
		return $"  • QuickBooks Group item \"{r.BundleName}\"  →  \"{target}\"";
	}

	/// <summary>
	/// True for items whose bundle remedy is <see cref="QboBundleLinkRemedy.ReLinkAccountingNode"/>.
	/// </summary>
	private static bool IsBundleRelinkSelected(QboItemRow r) => r.BundleRemedy == QboBundleLinkRemedy.ReLinkAccountingNode;

	/// <summary>
	/// True when an invoice row is marked to be sent to accounting and has not been sent yet.
	/// </summary>
	private static bool IsStagedInvoice(InvoiceSendInvoiceRow r)
		=> r.SendToAccounting && r.SendStatus != QboRowSendStatus.Sent;
}
