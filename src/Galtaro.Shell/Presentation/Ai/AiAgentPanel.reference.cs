/*
 * Builds the panel's item templates in code with Uno's MarkupHelper, binding each generated
 * element to the item's Emphasis, Glyph and Text properties. Hint rows and the horizontal
 * suggestion panel need no panel state, so they are static, while suggestion buttons hook the
 * panel's Suggestion_Click handler.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Ai
{
	public sealed partial class AiAgentPanel : UserControl
	{
		// Hint row: a symbol icon next to wrapped text, faded by the item's Emphasis.
		private static DataTemplate CreateHintItemTemplate()
		{
			return Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(null, (_, _) =>
			{
				var row = new StackPanel
				{
					Orientation = Orientation.Horizontal,
					Spacing = 8d,
				};
				// Binding Opacity on the row fades the icon and text together by the item's
				// Emphasis value.
				row.SetBinding(UIElement.OpacityProperty, new Binding { Path = new PropertyPath("Emphasis") });

				var icon = new FontIcon
				{
					FontSize = 14d,
				};
				// The symbol font is applied only when app resources hold SymbolThemeFontFamily as
				// a FontFamily; otherwise the icon keeps its default font.
				if (Application.Current.Resources.TryGetValue("SymbolThemeFontFamily", out var fontFamily) && fontFamily is FontFamily symbolFont)
				{
					icon.FontFamily = symbolFont;
				}
				icon.SetBinding(FontIcon.GlyphProperty, new Binding { Path = new PropertyPath("Glyph") });
				row.Children.Add(icon);

				var text = new TextBlock
				{
					TextWrapping = TextWrapping.Wrap,
				};
				text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Text") });
				row.Children.Add(text);

				return row;
			});
		}

		// Suggested replies are laid out side by side.
		private static ItemsPanelTemplate CreateSuggestionItemsPanelTemplate()
		{
			return Uno.UI.Helpers.MarkupHelper.CreateItemsPanelTemplate(null, (_, _) => new StackPanel
			{
				Orientation = Orientation.Horizontal,
				Spacing = 6d,
			});
		}

		// Suggested reply: a rounded button showing the suggestion text.
		private DataTemplate CreateSuggestionItemTemplate()
		{
			return Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, (_, _) =>
			{
				var button = new Button
				{
					CornerRadius = new CornerRadius(14d),
					Padding = new Thickness(12d, 4d, 12d, 4d),
				};
				button.SetBinding(ContentControl.ContentProperty, new Binding { Path = new PropertyPath("Text") });
				// Content and accessible name share the Text binding, so screen readers announce
				// exactly the visible suggestion.
				button.SetBinding(AutomationProperties.NameProperty, new Binding { Path = new PropertyPath("Text") });
				// Each generated button subscribes to this panel's handler, which is why this
				// template is built per instance.
				button.Click += Suggestion_Click;
				return button;
			});
		}
	}
}
