/*
 * Builds the HTML email editor's toolbar styles and buttons in code, and wires its event handlers.
 * AddEditorResources stores the tool button and icon styles in the control's own Resources.
 * CreateToolButton and CreateToolIcon later read them back by the same keys, so those resources
 * must be added before any button is built. Application-level resources are looked up leniently,
 * so a missing one yields null instead of an error.
 */
#nullable enable
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.HtmlEmail
{
	public sealed partial class HtmlEmailEditor : UserControl
	{
		/// <summary>
		/// Returns null rather than throwing when the key is absent, so a missing app resource
		/// leaves BasedOn or a setter value null.
		/// </summary>
		private static object? FindResource(string key)
			=> Application.Current.Resources.TryGetValue(key, out var value) ? value : null;

		private void ApplyRootLayout()
		{
			HorizontalAlignment = HorizontalAlignment.Stretch;
			VerticalAlignment = VerticalAlignment.Stretch;
		}

		private void AddEditorResources()
		{
			// These keys must match the ones read in CreateToolIcon and CreateToolButton; on a
			// mismatch the `as Style` lookup gives null and the control falls back to default
			// styling.
			Resources["EditorToolButtonStyle"] = CreateToolButtonStyle();
			Resources["EditorToolIconStyle"] = CreateToolIconStyle();
		}

		private static Style CreateToolButtonStyle()
		{
			// Inherits the header icon button look, then overrides padding and minimum size with
			// the setters below.
			var style = new Style(typeof(Button))
			{
				BasedOn = FindResource("GaltaroHeaderIconButtonStyle") as Style
			};
			style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(6d, 4d)));
			style.Setters.Add(new Setter(FrameworkElement.MinWidthProperty, 30d));
			style.Setters.Add(new Setter(FrameworkElement.MinHeightProperty, 28d));
			return style;
		}

		private static Style CreateToolIconStyle()
		{
			var style = new Style(typeof(FontIcon));
			style.Setters.Add(new Setter(FontIcon.FontFamilyProperty, FindResource("SymbolThemeFontFamily")));
			style.Setters.Add(new Setter(FontIcon.FontSizeProperty, 14d));
			return style;
		}

		private static Style CreateSwatchButtonStyle()
		{
			var style = new Style(typeof(Button));
			style.Setters.Add(new Setter(FrameworkElement.WidthProperty, 24d));
			style.Setters.Add(new Setter(FrameworkElement.HeightProperty, 24d));
			// Zeroing the minimums keeps them from overriding the fixed 24 by 24 size.
			style.Setters.Add(new Setter(FrameworkElement.MinWidthProperty, 0d));
			style.Setters.Add(new Setter(FrameworkElement.MinHeightProperty, 0d));
			style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(0d)));
			style.Setters.Add(new Setter(FrameworkElement.MarginProperty, new Thickness(2d)));
			style.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(1d)));
			style.Setters.Add(new Setter(Control.BorderBrushProperty, FindResource("ControlStrokeColorDefaultBrush")));
			return style;
		}

		private FontIcon CreateToolIcon()
		{
			return new FontIcon
			{
				Style = Resources["EditorToolIconStyle"] as Style
			};
		}

		private Button CreateToolButton(string automationId, string name, string toolTip)
		{
			var button = new Button
			{
				Style = Resources["EditorToolButtonStyle"] as Style,
				Content = CreateToolIcon()
			};
			// The automation id and name identify the button to UI automation and screen readers,
			// since its content is only an icon.
			AutomationProperties.SetAutomationId(button, automationId);
			AutomationProperties.SetName(button, name);
			ToolTipService.SetToolTip(button, toolTip);
			return button;
		}

		private Button CreateBoldButton() => CreateToolButton("HtmlEditorBold", "Bold", "Bold (Ctrl+B)");

		private Button CreateItalicButton() => CreateToolButton("HtmlEditorItalic", "Italic", "Italic (Ctrl+I)");

		private void AttachPictureSizeItem(MenuFlyoutItem item)
		{
			// Every picture size item shares this one handler; attaching the same item twice makes
			// the handler run twice per click.
			item.Click += PictureSize_Click;
		}

		private void AttachBoxEvents(RichEditBox box)
		{
			box.TextChanged += Box_TextChanged;
			box.Paste += Box_Paste;
		}
	}
}
