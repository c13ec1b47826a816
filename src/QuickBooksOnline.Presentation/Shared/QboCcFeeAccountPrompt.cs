using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Shell.Helpers;

namespace QuickBooksOnline.Presentation.Shared;

/// <summary>
/// First-use prompt for the credit card fee contra account. Fired at send time: QuickBooks books each fee
/// payment as a journal entry against the customer, crediting this account, so it must be chosen before we send.
/// The pick comes from the company's own chart of accounts.
/// </summary>
internal static class QboCcFeeAccountPrompt
{
	/// <summary>
	/// Ordered for a contra account: the expense types a fee belongs to, with income accounts last as the
	/// fallback some companies keep them under.
	/// </summary>
	private static readonly string[] AccountTypeOrder =
	[
		"Expense",
		"Other Expense",
		"Cost of Goods Sold",
		"Income",
		"Other Income"
	];

	/// <summary>Name hints for a fee contra among the expense accounts, so the dialog opens on a sensible pick.</summary>
	private static readonly string[] SuggestedNameHints =
	[
		"merchant",
		"credit card fee",
		"card fee",
		"processing",
		"surcharge",
		"convenience"
	];

	public static async Task<QboAccountDto?> AskAsync(
		FrameworkElement element,
		IReadOnlyList<QboAccountDto> accounts,
		int feePaymentCount)
	{
		var active = accounts.Where(a => a.Active).ToList();
		var index = await AskCoreAsync(element, active.Select(a => (a.FullyQualifiedName ?? a.Name, a.AccountType)).ToList(), feePaymentCount);
		// The index refers to the filtered active list, not to accounts. Indexing accounts here
		// would return the wrong entry whenever an inactive account comes before the pick.
		return index is { } i ? active[i] : null;
	}

	/// <summary>QuickBooks Desktop variant. The pick comes back as the account's FullName, which is how the QBD
	/// connector addresses accounts.</summary>
	public static async Task<string?> AskAsync(
		FrameworkElement element,
		IReadOnlyList<Presentation.QuickBooksDesktop.Qbd.QbdAccount> accounts,
		int feePaymentCount)
	{
		// Desktop accounts are passed unfiltered, so this index lines up with accounts directly.
		var index = await AskCoreAsync(element, accounts.Select(a => (a.FullName, a.AccountType)).ToList(), feePaymentCount);
		return index is { } i ? accounts[i].FullName : null;
	}

	/// <summary>
	/// Shared dialog, filtered to expense and income accounts and ordered by type (expense first) then name,
	/// a fee being an expense and the income types kept for companies that file card fees under an income account.
	/// </summary>
	private static async Task<int?> AskCoreAsync(FrameworkElement element, IReadOnlyList<(string Name, string Type)> accounts, int feePaymentCount)
	{
		// Without a XamlRoot the dialog cannot be shown, so the caller gets the same null as a
		// cancel.
		if (element?.XamlRoot == null)
		{
			return null;
		}

		// Keeps the position in the caller's list as Index, because the sorted list no longer
		// lines up with it. Types outside AccountTypeOrder are dropped. For example, with accounts
		// [Bank, Income "Fees", Expense "Merchant"], ordered is [Merchant(2), Fees(1)].
		var ordered = accounts
			.Select((a, i) => (a.Name, a.Type, Index: i))
			.Where(a => Array.IndexOf(AccountTypeOrder, a.Type) >= 0)
			.OrderBy(a => Array.IndexOf(AccountTypeOrder, a.Type))
			.ThenBy(a => a.Name, StringComparer.OrdinalIgnoreCase)
			.ToList();

		ComboBox combo;
		var dialog = new ContentDialog
		{
			Title = "Credit card fee account",
			Content = new StackPanel
			{
				Spacing = 12,
				MinWidth = 420,
				Children =
				{
					new TextBlock
					{
						TextWrapping = TextWrapping.Wrap,
						Text = $"{feePaymentCount} {(feePaymentCount == 1 ? "payment includes" : "payments include")} a credit card fee. "
							+ "QuickBooks books each fee as a journal entry against the customer, and the card payment pays it along with the invoices.\n\n"
							+ "Choose the account the fees are credited to. A contra-expense account under your merchant fees works best: "
							+ "the fees customers pay offset what the card processor charges.\n\nThis is saved for the company, so you're only asked once."
					},
					(combo = new ComboBox
					{
						ItemsSource = ordered.Select(Display).ToList(),
						PlaceholderText = ordered.Count == 0 ? "No expense or income accounts found in QuickBooks" : "Choose an account",
						HorizontalAlignment = HorizontalAlignment.Stretch,
						Header = new TextBlock { Text = "Credit Card Fee Account", Style = Resource<Style>("GaltaroFieldLabelStyle") },
						Style = Resource<Style>("GaltaroFieldComboBoxStyle")
					})
				}
			},
			PrimaryButtonText = "Save and send",
			CloseButtonText = "Cancel",
			DefaultButton = ContentDialogButton.Primary,
			IsPrimaryButtonEnabled = false,
			XamlRoot = element.XamlRoot
		};
		// Registered after the initializer, so the preselection below also enables the primary
		// button. With no suggestion, Save stays disabled until the user picks an account.
		combo.SelectionChanged += (_, _) => dialog.IsPrimaryButtonEnabled = combo.SelectedIndex >= 0;

		// Open on a likely pick: an expense whose name reads as a merchant/card fee.
		var suggested = ordered.FindIndex(a => (a.Type is "Expense" or "Other Expense")
			&& SuggestedNameHints.Any(h => a.Name.Contains(h, StringComparison.OrdinalIgnoreCase)));
		if (suggested >= 0)
		{
			combo.SelectedIndex = suggested;
		}

		dialog.ApplyDefaultStyle();

		// Maps the combo position back through ordered to the caller's index. Cancel, closing the
		// dialog, or having no selection all give null.
		return await dialog.ShowAsync() == ContentDialogResult.Primary && combo.SelectedIndex >= 0
			? ordered[combo.SelectedIndex].Index
			: null;
	}

	/// <summary>
	/// Shows the type alongside the name, so accounts with the same name but different types can
	/// still be told apart.
	/// </summary>
	private static string Display((string Name, string Type, int Index) a) => $"{a.Name}  ({a.Type})";

	/// <summary>Looks up an application resource; null when it is missing or of another type.</summary>
	private static T? Resource<T>(string key) where T : class =>
		Application.Current.Resources.TryGetValue(key, out var value) ? value as T : null;
}
