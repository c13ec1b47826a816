/*
 * Sets up the invoice-send control's child elements in code and handles the two resolve buttons.
 * Elements get data bindings, theme resources, click handlers, tooltips and grid rows, and some
 * are kept in properties for later use. Each resolve handler reads the pending customer or item
 * rows from the model and picks out those marked for rename with an expected name. If any are
 * picked, it asks for confirmation in a dialog before calling the model's resolve method. If none
 * are picked, it calls resolve directly.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Uno.Extensions.Reactive;

namespace QuickBooksOnline.Presentation.InvoiceSend;

public sealed partial class InvoiceSendControl : UserControl, IQboSectionGrids
{
	private void ConfigureCandidateCountText(TextBlock text)
	{
		// A binding with no Source resolves against the DataContext, so the text tracks the view
		// model's CandidateCount.
		text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("CandidateCount") });
		text.FontSize = (double)Application.Current.Resources["GaltaroFontSizeBody"];
		text.Foreground = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"];
	}

	private void ConfigureLoadNextBatchButton(Button button)
	{
		LoadNextBatchButton = button;
		// The converter turns SendCompleted into Visibility, so the button appears only after a
		// send has finished.
		button.SetBinding(UIElement.VisibilityProperty, new Binding
		{
			Path = new PropertyPath("SendCompleted"),
			Converter = (IValueConverter)Application.Current.Resources["BoolToVisibilityConverter"],
		});
		button.Click += OnLoadNextBatchClicked;
		ToolTipService.SetToolTip(button, "Clears the rows you just sent and loads the next batch from the server.");
	}

	private void ConfigureSendButton(Button button)
	{
		button.Style = (Style)Application.Current.Resources["AccentButtonStyle"];
		button.Click += OnSendClicked;
		ToolTipService.SetToolTip(button, "Sends the rows the filter is showing, skipping any with Send switched off.");
	}

	private void ConfigureInvoiceTools(QboSendListToolsControl tools)
	{
		InvoiceTools = tools;
		// The tools show filtered rows against all candidates, for example 12 of 40.
		tools.SetBinding(QboSendListToolsControl.VisibleCountProperty, new Binding { Path = new PropertyPath("FilteredInvoiceCount") });
		tools.SetBinding(QboSendListToolsControl.TotalCountProperty, new Binding { Path = new PropertyPath("CandidateCount") });
		tools.FilterChanged += OnSectionFilterChanged;
		tools.LoadSizeChanged += OnLoadSizeChanged;
		tools.SendOffAllShownRequested += OnSendOffAllShown;
		tools.SendOnAllShownRequested += OnSendOnAllShown;
	}

	private void ConfigureInvoicesCard(Border card)
	{
		card.BorderBrush = (Brush)Application.Current.Resources["CardStrokeColorDefaultBrush"];
	}

	private void ConfigureInvoicesSection(Grid section)
	{
		InvoicesSection = section;
		// Places the section in the third row of its parent grid.
		Grid.SetRow(section, 2);
	}

	private void ConfigureButtonsCard(Border card)
	{
		Grid.SetRow(card, 0);
		card.BorderBrush = (Brush)Application.Current.Resources["CardStrokeColorDefaultBrush"];
		card.Background = (Brush)Application.Current.Resources["SemiOpaqueCardBackgroundBrush"];
	}

	private void ConfigureActivityLog(ActivityLogPanel log)
	{
		ActivityLog = log;
	}

	private void ConfigureLogCard(Border card)
	{
		Grid.SetRow(card, 2);
		card.BorderBrush = (Brush)Application.Current.Resources["CardStrokeColorDefaultBrush"];
		card.Background = (Brush)Application.Current.Resources["SemiOpaqueCardBackgroundBrush"];
	}

	private void ConfigureRootControl(UserControl root)
	{
		RootControl = root;
	}

	private async void OnResolveCustomersClicked(object sender, RoutedEventArgs e)
	{
		// Does nothing until the view model is attached as DataContext.
		if (DataContext is not InvoiceSendViewModel vm)
			return;

		var pending = await vm.Model.CustomerRows;

		// A null row collection becomes an empty list, so no dialog is shown and resolve still
		// runs.
		var staleRenames = pending?
			.Where(r => r.RenameSelected && !string.IsNullOrWhiteSpace(r.StaleNameExpected))
			.ToList() ?? new List<QboCustomerRow>();

		// Confirm the QuickBooks renames before they are written.
		if (staleRenames.Count > 0)
		{
			// For example, a row with current name "A Co" and expected name "A Company" becomes
			// the line • "A Co" → "A Company".
			var names = string.Join("\n",
				staleRenames.Select(r => $"  • \"{r.StaleNameCurrent}\"  →  \"{r.StaleNameExpected}\""));

			// DefaultButton is Close, so pressing Enter cancels. XamlRoot ties the dialog to this
			// control's window.
			var confirm = new ContentDialog
			{
				Title = staleRenames.Count == 1
					? "Rename 1 customer in QuickBooks?"
					: $"Rename {staleRenames.Count} customers in QuickBooks?",
				Content =
					$"{names}\n\nThis renames in this company's QuickBooks file — and if the customer " +
					$"is in another connected company's file as well, it will be renamed there too." +
					$"\n\nIt can't be undone from Galtaro.",
				PrimaryButtonText = "Rename",
				CloseButtonText = "Cancel",
				DefaultButton = ContentDialogButton.Close,
				XamlRoot = this.XamlRoot,
			};
			Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(confirm);
			// Any result other than Rename, including dismissing the dialog, returns before
			// anything is written.
			if (await confirm.ShowAsync() != ContentDialogResult.Primary)
				return;
		}

		await vm.Model.ResolveCustomersAsync();
	}

	private async void OnResolveItemsClicked(object sender, RoutedEventArgs e)
	{
		if (DataContext is not InvoiceSendViewModel vm)
			return;

		var rows = await vm.Model.ItemRows;

		// Limit to the selected Account when set.
		var scope = AccountFilterControl?.SelectedAccountIds;
		// Unlike the customer path, this excludes deleted rows and rows outside the selected
		// accounts. A null row collection gives a null list here.
		var staleRenames = rows?
			.Where(r => r.RenameSelected
				&& !r.IsDeleted
				&& !string.IsNullOrWhiteSpace(r.StaleNameExpected)
				&& (scope is null || scope.Contains(r.ProductCompanyId)))
			.ToList();

		// The pattern is false for both null and empty, so the dialog is skipped in either case.
		if (staleRenames is { Count: > 0 })
		{
			var names = string.Join("\n",
				staleRenames.Select(r => $"  • \"{r.Name}\"  →  \"{r.StaleNameExpected}\""));

			var confirm = new ContentDialog
			{
				Title = staleRenames.Count == 1
					? "Rename 1 item in QuickBooks?"
					: $"Rename {staleRenames.Count} items in QuickBooks?",
				Content =
					$"{names}\n\nRenames the item in QuickBooks and updates Galtaro's record to match — for items in any connected company.\n\nIt can't be undone from Galtaro.",
				PrimaryButtonText = "Rename",
				CloseButtonText = "Cancel",
				DefaultButton = ContentDialogButton.Close,
				XamlRoot = this.XamlRoot,
			};
			Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(confirm);
			if (await confirm.ShowAsync() != ContentDialogResult.Primary)
				return;
		}

		// Runs after the user confirms, or straight away when no in-scope renames are pending.
		await vm.Model.ResolveItemsAsync();
	}
}
