/*
 * Builds the editor's toolbar and body controls in code, storing each in a field that the other
 * handlers use. A wrap panel in grid row 0 holds the tools. A link button opens a flyout with an
 * address box, an error line and remove/apply buttons. A picture button opens a menu with one
 * insert item and three size items. The rich edit box shares row 1 with a progress ring and an
 * error line. Pasting a clipboard bitmap is intercepted, and the bitmap is inserted as a picture.
 */
using System;
using System.IO;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.ApplicationModel.DataTransfer;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.HtmlEmail;

/// <summary>
/// A lightweight HTML editor for email message bodies. It uses the platform
/// <see cref="RichEditBox"/> with toolbar tools for links and inline pictures.
/// </summary>
public sealed partial class HtmlEmailEditor : UserControl
{
	private object LookupResource(string key)
	{
		// The control's own resources are checked first, so a local entry overrides the
		// application-wide one with the same key.
		if (Resources.TryGetValue(key, out var local))
		{
			return local;
		}

		return Application.Current.Resources[key];
	}

	private VariableSizedWrapGrid CreateToolbarPanel()
	{
		// The panel is both stored in Toolbar and returned, so the caller can place it while other
		// code still reaches it through the field.
		Toolbar = new VariableSizedWrapGrid();
		Grid.SetRow(Toolbar, 0);
		return Toolbar;
	}

	private Button CreateLinkTool()
	{
		LinkAddressBox = new TextBox();
		AutomationProperties.SetAutomationId(LinkAddressBox, "HtmlEditorLinkAddress");
		LinkAddressBox.KeyDown += LinkAddressBox_KeyDown;

		LinkError = new TextBlock
		{
			Foreground = (Brush)LookupResource("SystemFillColorCriticalBrush"),
			Style = (Style)LookupResource("CaptionTextBlockStyle"),
		};

		var removeButton = new Button();
		removeButton.Click += RemoveLink_Click;
		AutomationProperties.SetAutomationId(removeButton, "HtmlEditorLinkRemove");

		var applyButton = new Button
		{
			Style = (Style)LookupResource("AccentButtonStyle"),
		};
		applyButton.Click += ApplyLink_Click;
		AutomationProperties.SetAutomationId(applyButton, "HtmlEditorLinkApply");

		LinkFlyout = new Flyout
		{
			Content = new StackPanel
			{
				Children =
				{
					LinkAddressBox,
					LinkError,
					new StackPanel
					{
						Children = { removeButton, applyButton },
					},
				},
			},
		};
		// This handler runs before every showing of the flyout, not only the first.
		LinkFlyout.Opening += LinkFlyout_Opening;

		LinkButton = new Button
		{
			Style = (Style)LookupResource("EditorToolButtonStyle"),
			Content = new FontIcon
			{
				Style = (Style)LookupResource("EditorToolIconStyle"),
			},
			Flyout = LinkFlyout,
		};
		AutomationProperties.SetAutomationId(LinkButton, "HtmlEditorLink");
		AutomationProperties.SetName(LinkButton, "Link");
		ToolTipService.SetToolTip(LinkButton, "Link");
		return LinkButton;
	}

	private Button CreatePictureTool()
	{
		var insertItem = new MenuFlyoutItem();
		insertItem.Click += AddPicture_Click;
		AutomationProperties.SetAutomationId(insertItem, "HtmlEditorPictureInsert");

		var smallItem = new MenuFlyoutItem();
		// The small, medium and large items share this handler, so it can only tell them apart by
		// the sender.
		smallItem.Click += PictureSize_Click;
		AutomationProperties.SetAutomationId(smallItem, "HtmlEditorPictureSmall");

		var mediumItem = new MenuFlyoutItem();
		mediumItem.Click += PictureSize_Click;
		AutomationProperties.SetAutomationId(mediumItem, "HtmlEditorPictureMedium");

		var largeItem = new MenuFlyoutItem();
		largeItem.Click += PictureSize_Click;
		AutomationProperties.SetAutomationId(largeItem, "HtmlEditorPictureLarge");

		var pictureButton = new Button
		{
			Style = (Style)LookupResource("EditorToolButtonStyle"),
			Content = new FontIcon
			{
				Style = (Style)LookupResource("EditorToolIconStyle"),
			},
			Flyout = new MenuFlyout
			{
				Items =
				{
					insertItem,
					new MenuFlyoutSeparator(),
					smallItem,
					mediumItem,
					largeItem,
				},
			},
		};
		AutomationProperties.SetAutomationId(pictureButton, "HtmlEditorPicture");
		AutomationProperties.SetName(pictureButton, "Picture");
		ToolTipService.SetToolTip(pictureButton, "Picture");
		return pictureButton;
	}

	private void CreateBodyParts()
	{
		Box = new RichEditBox();
		Grid.SetRow(Box, 1);
		AutomationProperties.SetAutomationId(Box, "HtmlEmailEditorBox");
		AutomationProperties.SetName(Box, "Email body");
		ScrollViewer.SetHorizontalScrollBarVisibility(Box, ScrollBarVisibility.Disabled);
		ScrollViewer.SetVerticalScrollBarVisibility(Box, ScrollBarVisibility.Auto);
		Box.TextChanged += Box_TextChanged;
		Box.Paste += Box_OnPaste;

		// The ring and the error text sit in the same grid row as the box, so they overlay it
		// rather than stacking below it.
		Busy = new ProgressRing();
		Grid.SetRow(Busy, 1);

		ErrorText = new TextBlock
		{
			Foreground = (Brush)LookupResource("SystemFillColorCriticalBrush"),
			Style = (Style)LookupResource("CaptionTextBlockStyle"),
		};
		Grid.SetRow(ErrorText, 1);
	}

	private async void Box_OnPaste(object sender, TextControlPasteEventArgs e)
	{
		DataPackageView content;
		try
		{
			// Any failure to read the clipboard returns early without setting Handled, which
			// leaves the box's own paste to run.
			content = Clipboard.GetContent();
		}
		catch
		{
			return;
		}

		// Content without a bitmap also keeps the default paste, so ordinary text pastes
		// unchanged.
		if (!content.Contains(StandardDataFormats.Bitmap))
		{
			return;
		}

		// This must be set before the first await; once the handler yields, the event has returned
		// and the default paste would already have happened.
		e.Handled = true;

		try
		{
			using var stream = (await (await content.GetBitmapAsync()).OpenReadAsync()).AsStreamForRead();
			// The bitmap is copied into memory to get a byte array, and an empty copy inserts
			// nothing.
			using var copy = new MemoryStream();
			await stream.CopyToAsync(copy);
			if (copy.Length > 0)
			{
				// The name is built from local time to the second, so two pastes within one second
				// get the same name.
				await InsertPictureAsync($"pasted-{DateTime.Now:yyyyMMdd-HHmmss}.png", copy.ToArray());
			}
		}
		catch (Exception error)
		{
			ShowError($"The pasted picture couldn't be added: {error.Message}");
		}
	}
}
