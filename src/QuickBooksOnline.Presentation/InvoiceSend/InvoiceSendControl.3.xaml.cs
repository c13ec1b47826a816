/*
 * Contributes one piece of the partial user control that also implements IQboSectionGrids: a
 * handler, wired up elsewhere, for selection-changed events from a tax agency selector, with no
 * other members or shared state in this part.
 */
using Serilog;
using QuickBooksOnline.Presentation.QboGrid.Abstractions;
using Uno.Extensions.Reactive;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Controls;
using QuickBooksOnline.Presentation.QboApp;
using QuickBooksOnline.Presentation.Appliance;
using QuickBooksOnline.Presentation.EmailTemplate;
using QuickBooksOnline.Presentation.ConnectedEmail;
using QuickBooksOnline.Presentation.InvoiceDesign;
using QuickBooksOnline.Presentation.QboGrid;

namespace QuickBooksOnline.Presentation.InvoiceSend;

public sealed partial class InvoiceSendControl : UserControl, IQboSectionGrids
{
	private void TaxAgency_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
	}
}
