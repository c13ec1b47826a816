/*
 * Gives the PaymentSendControl user control its header text, which comes from AppText.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.UI.Xaml.Controls;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Galtaro.Common;

namespace QuickBooksOnline.Presentation.PaymentSend;

[SuppressMessage("Maintainability", "CA1506:Avoid excessive class coupling", Justification = "Generated.")]
public sealed partial class PaymentSendControl : UserControl, IQboSectionGrids
{
    /// <summary>
    /// The property has no backing field, so AppText.WorkHeader_PaymentSend is read again on every
    /// get instead of being stored once.
    /// </summary>
    public string HeaderText => AppText.WorkHeader_PaymentSend;
}
