/*
 * Holds the fixed delimiter choices the order actions editor offers, each pairing a separator
 * string with its label, and a row type grouping one rule's four text boxes with the element that
 * contains them.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class OrderActionsCapabilityEditor : UserControl
{
	private static readonly OrderActionDelimiterOption[] Delimiters =
	[
		new OrderActionDelimiterOption(",", "Comma  ,"),
		new OrderActionDelimiterOption(";", "Semicolon  ;"),
		new OrderActionDelimiterOption("\t", "Tab"),
		new OrderActionDelimiterOption("|", "Pipe  |"),
	];

	private sealed class RuleRow
	{
		public required TextBox Value { get; init; }
		public required TextBox StartsWith { get; init; }
		public required TextBox Prefix { get; init; }
		public required TextBox KeepLast { get; init; }
		/// <summary>
		/// Kept beside the text boxes so the whole row can be handled as one element.
		/// </summary>
		public required FrameworkElement Root { get; init; }
	}
}
