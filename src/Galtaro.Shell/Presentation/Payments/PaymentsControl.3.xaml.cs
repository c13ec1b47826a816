/*
 * Groups payable invoice rows under a header key, decides when a payment can be posted, and builds
 * the group header template in code. Posting needs at least one row with a positive Apply amount,
 * a selected customer, a receipt category and a receipt method.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Windows.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml.Data;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Common.Extensions;
using Galtaro.Data.Dto.Models.Accounting;

namespace Galtaro.Shell.Presentation.Payments;

public sealed partial class PaymentsControl : UserControl
{
	/// <summary>
	/// Keeps the rows as a list and exposes Key, which the header template binds to.
	/// </summary>
	private sealed class InvoiceGroup(
		string key,
		IEnumerable<PayableInvoiceRow> items) : List<PayableInvoiceRow>(items)
	{
		public string Key { get; } = key;
	}

	#region Fields, properties, and bindings

	/// <summary>
	/// When this returns true, the compiler treats the three named fields as non-null, so callers
	/// can skip null checks. A merchant profile is required only when capturePayment is set.
	/// </summary>
	[MemberNotNullWhen(true, nameof(selectedCustomer), nameof(receiptCategory),
		nameof(receiptMethod))]
	private bool CanPost =>
		!IsPosting &&
		invoices is { Count: > 0 }
		&& invoices.Any(i => i.Apply > 0)
		&& selectedCustomer is not null
		&& receiptCategory is not null
		&& receiptMethod is not null
		&& (capturePayment is null || merchantProfile is not null);

	#endregion

	#region Templates

	private static DataTemplate GroupHeaderTemplate { get; } = new(() =>
	{
		var header = new TextBlock { FontWeight = FontWeights.SemiBold };
		header.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath(nameof(InvoiceGroup.Key)) });

		// If a resource is missing or has the wrong type, the TextBlock keeps its default value.
		if (Application.Current.Resources.TryGetValue("GaltaroFontSizeBody", out var fontSize) && fontSize is double size)
			header.FontSize = size;

		if (Application.Current.Resources.TryGetValue("TextFillColorSecondaryBrush", out var brush)
			&& brush is Microsoft.UI.Xaml.Media.Brush foreground)
			header.Foreground = foreground;

		return new Border
		{
			Padding = new Thickness(4, 10, 4, 4),
			Child = header,
		};
	});

	#endregion

	#region Constructor

	public PaymentsControl()
		=> InitializeComponent();

	#endregion
}
