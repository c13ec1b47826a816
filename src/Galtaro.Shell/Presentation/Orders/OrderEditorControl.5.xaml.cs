/*
 * Edits one header field of the loaded order through a dialog, then sends a patch holding only the
 * values that changed. It also builds the order header grid in code. Its layout switches between
 * three visual states that depend on window width. EditHeaderFieldAsync reads _vm, _currentOrder
 * and the lookup lists. It needs the sender's Tag to name an OrderHeaderField. BuildHeaderLayout
 * must run before anything uses the header elements it assigns to fields.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Orders;


namespace Galtaro.Shell.Presentation.Orders
{
	public sealed partial class OrderEditorControl : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		private async global::System.Threading.Tasks.ValueTask EditHeaderFieldAsync(object sender)
		{
			// With no view model or no loaded order, the call does nothing and opens no dialog.
			if (_vm is not null && _currentOrder is not null)
			{
				var col = sender as global::Microsoft.UI.Xaml.FrameworkElement;
				// Enum.TryParse is case-sensitive here, so a Tag that names no member is silently
				// ignored. A numeric Tag string also parses.
				if (col?.Tag is string tag && global::System.Enum.TryParse<OrderHeaderField>(tag, out var field))
				{
					// The dialog gets the current order plus every lookup list, even though only
					// the tagged field is edited, because the patch is built from all of its
					// values.
					var dlg = new global::Galtaro.Shell.Presentation.Orders.OrderHeaderEditDialog(
						_currentOrder!, _orderTypes, _orderTerms, _accountingClasses,
						_orderCategories, _inventoryLocations, _taxCodes, field)
					{
						XamlRoot = XamlRoot
					};
					// Only the primary button applies changes. Any other result discards the
					// edits.
					if (await dlg.ShowAsync() == global::Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
					{
						var patch = new global::Galtaro.Data.Dto.Orders.OrderPatchRequestDto
						{
							OrderTypeId = dlg.OrderTypeId,
							OrderTermId = dlg.OrderTermId,
							AccountingClassId = dlg.AccountingClassId,
							OrderCategoryId = dlg.OrderCategoryId,
							InventoryLocationId = dlg.InventoryLocationId,
							TaxCodeId = dlg.TaxCodeId,
							OrderDate = dlg.OrderDate,
							InstalledDate = dlg.InstalledDate,
							Notes = dlg.Notes,
							Memo = dlg.Memo,
						};
						// Each value equal to the loaded order is set to null, so only differences
						// remain. For example, if the dialog returns OrderTypeId 7 and the order
						// already has 7, the patch's OrderTypeId becomes null.
						if (patch.OrderTypeId == _currentOrder.OrderTypeId) { patch.OrderTypeId = null; }
						if (patch.OrderTermId == _currentOrder.OrderTermId) { patch.OrderTermId = null; }
						if (patch.AccountingClassId == _currentOrder.AccountingClassId) { patch.AccountingClassId = null; }
						if (patch.OrderCategoryId == _currentOrder.OrderCategoryId) { patch.OrderCategoryId = null; }
						if (patch.InventoryLocationId == _currentOrder.InventoryLocationId) { patch.InventoryLocationId = null; }
						if (patch.TaxCodeId == _currentOrder.TaxCodeId) { patch.TaxCodeId = null; }
						if (patch.OrderDate == _currentOrder.OrderDate) { patch.OrderDate = null; }
						if (patch.InstalledDate == _currentOrder.InstalledDate) { patch.InstalledDate = null; }
						// A null Notes on the order counts as empty and the comparison is ordinal,
						// so "" from the dialog against a null note leaves no change, while "abc"
						// against "ABC" is a change.
						if (string.Equals(patch.Notes, _currentOrder.Notes ?? string.Empty, StringComparison.Ordinal)) { patch.Notes = null; }
						if (string.Equals(patch.Memo, _currentOrder.Memo ?? string.Empty, StringComparison.Ordinal)) { patch.Memo = null; }
						// When HasAnyValue finds nothing left in the patch, no request is sent.
						if (!HasAnyValue(patch))
						{
							return;
						}
						// ConfigureAwait(true) resumes on the UI context after the patch
						// completes.
						await _vm.Model.PatchAsync(patch).ConfigureAwait(true);
					}
				}
			}
		}

		/// <summary>
		/// Creates the header elements and places them in a grid. The position each element gets
		/// here serves as the wide layout, because HeaderWide has no setters of its own.
		/// </summary>
		private void BuildHeaderLayout()
		{
			var resources = global::Microsoft.UI.Xaml.Application.Current.Resources;

			ErrorBanner = new InfoBar();
			Grid.SetRow(ErrorBanner, 0);

			OrderNumberText = new TextBlock();
			Grid.SetRow(OrderNumberText, 0);
			Grid.SetColumn(OrderNumberText, 0);

			HeaderStatusText = new TextBlock
			{
				FontSize = (double)resources["GaltaroFontSizeCaption"],
			};

			// The status text is wrapped in a Border so it can be drawn as a pill in column 1
			// beside the order number.
			HeaderStatusPill = new Border
			{
				Child = HeaderStatusText,
			};
			Grid.SetRow(HeaderStatusPill, 0);
			Grid.SetColumn(HeaderStatusPill, 1);

			HeaderOrderDateText = new TextBlock
			{
				FontSize = (double)resources["GaltaroFontSizeBody"],
				Foreground = (Brush)resources["TextFillColorSecondaryBrush"],
			};

			HeaderInstallDateText = new TextBlock
			{
				FontSize = (double)resources["GaltaroFontSizeBody"],
				Foreground = (Brush)resources["TextFillColorSecondaryBrush"],
			};

			// Both dates stack vertically in one panel, so the states below can move them as a
			// single unit.
			HeaderDatesPanel = new StackPanel();
			HeaderDatesPanel.Children.Add(HeaderOrderDateText);
			HeaderDatesPanel.Children.Add(HeaderInstallDateText);
			Grid.SetRow(HeaderDatesPanel, 0);
			Grid.SetColumn(HeaderDatesPanel, 2);

			HeaderEntitiesText = new TextBlock
			{
				FontSize = (double)resources["GaltaroFontSizeBody"],
				Foreground = (Brush)resources["TextFillColorSecondaryBrush"],
			};
			Grid.SetRow(HeaderEntitiesText, 1);
			Grid.SetColumn(HeaderEntitiesText, 0);
			// In the wide layout, the related-parties text takes the whole second row across all
			// three columns.
			Grid.SetColumnSpan(HeaderEntitiesText, 3);

			HeaderGrid = new Grid();
			HeaderGrid.Children.Add(OrderNumberText);
			HeaderGrid.Children.Add(HeaderStatusPill);
			HeaderGrid.Children.Add(HeaderDatesPanel);
			HeaderGrid.Children.Add(HeaderEntitiesText);

			// AdaptiveTrigger picks the state with the largest MinWindowWidth that the window
			// meets. At 750 wide, HeaderMedium applies (600 ≤ 750 < 900). At 1000 wide, HeaderWide
			// applies.
			var widthStates = new VisualStateGroup { Name = "HeaderWidthStates" };

			HeaderWide = new VisualState { Name = "HeaderWide" };
			HeaderWide.StateTriggers.Add(new AdaptiveTrigger { MinWindowWidth = 900d });
			widthStates.States.Add(HeaderWide);

			HeaderMedium = new VisualState { Name = "HeaderMedium" };
			HeaderMedium.StateTriggers.Add(new AdaptiveTrigger { MinWindowWidth = 600d });
			// Attached properties need the parenthesized, namespace-qualified path form. A plain
			// "Grid.Row" string would not target the attached property.
			HeaderMedium.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderDatesPanel, new PropertyPath("(Microsoft.UI.Xaml.Controls:Grid.Row)")), Value = 1 });
			HeaderMedium.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderDatesPanel, new PropertyPath("(Microsoft.UI.Xaml.Controls:Grid.Column)")), Value = 0 });
			HeaderMedium.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderDatesPanel, new PropertyPath("(Microsoft.UI.Xaml.Controls:Grid.ColumnSpan)")), Value = 3 });
			HeaderMedium.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderDatesPanel, new PropertyPath("Margin")), Value = new Thickness(0, 4, 0, 0) });
			// With the dates moved to row 1, the related-parties text drops to row 2 so the two do
			// not overlap.
			HeaderMedium.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderEntitiesText, new PropertyPath("(Microsoft.UI.Xaml.Controls:Grid.Row)")), Value = 2 });
			HeaderMedium.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderEntitiesText, new PropertyPath("(Microsoft.UI.Xaml.Controls:Grid.Column)")), Value = 0 });
			HeaderMedium.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderEntitiesText, new PropertyPath("(Microsoft.UI.Xaml.Controls:Grid.ColumnSpan)")), Value = 3 });
			HeaderMedium.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderEntitiesText, new PropertyPath("Margin")), Value = new Thickness(0, 2, 0, 0) });
			widthStates.States.Add(HeaderMedium);

			// Below 600 the narrow layout stacks the dates and related parties as the medium one does.
			var headerNarrow = new VisualState { Name = "HeaderNarrow" };
			// A minimum width of 0 matches every window, so this state applies whenever neither of
			// the wider triggers is met.
			headerNarrow.StateTriggers.Add(new AdaptiveTrigger { MinWindowWidth = 0d });
			headerNarrow.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderDatesPanel, new PropertyPath("(Microsoft.UI.Xaml.Controls:Grid.Row)")), Value = 1 });
			headerNarrow.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderDatesPanel, new PropertyPath("(Microsoft.UI.Xaml.Controls:Grid.Column)")), Value = 0 });
			headerNarrow.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderDatesPanel, new PropertyPath("(Microsoft.UI.Xaml.Controls:Grid.ColumnSpan)")), Value = 3 });
			headerNarrow.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderDatesPanel, new PropertyPath("Margin")), Value = new Thickness(0, 4, 0, 0) });
			headerNarrow.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderEntitiesText, new PropertyPath("(Microsoft.UI.Xaml.Controls:Grid.Row)")), Value = 2 });
			headerNarrow.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderEntitiesText, new PropertyPath("(Microsoft.UI.Xaml.Controls:Grid.Column)")), Value = 0 });
			headerNarrow.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderEntitiesText, new PropertyPath("(Microsoft.UI.Xaml.Controls:Grid.ColumnSpan)")), Value = 3 });
			headerNarrow.Setters.Add(new Setter { Target = new TargetPropertyPath(HeaderEntitiesText, new PropertyPath("Margin")), Value = new Thickness(0, 2, 0, 0) });
			widthStates.States.Add(headerNarrow);

			// The group is registered on HeaderGrid, the element whose children the setters
			// target.
			VisualStateManager.GetVisualStateGroups(HeaderGrid).Add(widthStates);
		}
	}
}
