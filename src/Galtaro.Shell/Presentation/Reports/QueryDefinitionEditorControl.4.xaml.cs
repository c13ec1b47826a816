/*
 * Builds the visuals for one field row in code: a four-column grid whose two equal star columns
 * show text bound to the row's data item, and whose two auto-width columns hold small icon buttons
 * wired to the edit and remove handlers. CreateFieldButton makes each button and binds its Tag to
 * that same data item.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Reports
{
	partial class QueryDefinitionEditorControl
	{
		private Grid BuildFieldRow()
		{
			var row = new Grid
			{
				Padding = new Thickness(0, 1, 0, 1),
				ColumnSpacing = 8,
			};
			// The two star columns split the leftover width equally between name and source, and
			// the auto columns take only the buttons' width.
			row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			var nameText = new TextBlock
			{
				VerticalAlignment = VerticalAlignment.Center,
				TextTrimming = TextTrimming.CharacterEllipsis,
			};
			Grid.SetColumn(nameText, 0);
			nameText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("ColumnName") });
			row.Children.Add(nameText);

			var sourceText = new TextBlock
			{
				VerticalAlignment = VerticalAlignment.Center,
				TextTrimming = TextTrimming.CharacterEllipsis,
				Opacity = 0.6,
			};
			Grid.SetColumn(sourceText, 1);
			sourceText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("SourceDisplay") });
			// The tooltip shows the full source text, which the ellipsis trimming may cut short.
			sourceText.SetBinding(ToolTipService.ToolTipProperty, new Binding { Path = new PropertyPath("SourceDisplay") });
			row.Children.Add(sourceText);

			var editButton = CreateFieldButton("\uE70F", 2);
			editButton.Click += EditField_Click;
			ToolTipService.SetToolTip(editButton, "Edit this field — rename it, total it, or compute it");
			row.Children.Add(editButton);

			var removeButton = CreateFieldButton("\uE74D", 3);
			removeButton.Click += RemoveField_Click;
			row.Children.Add(removeButton);

			return row;
		}

		private static HyperlinkButton CreateFieldButton(string glyph, int column)
		{
			var icon = new FontIcon
			{
				Glyph = glyph,
				FontSize = 12,
			};
			// If there is no current application, no SymbolThemeFontFamily resource, or that
			// resource is not a FontFamily, the icon keeps its default font.
			if (Application.Current?.Resources is { } resources
				&& resources.TryGetValue("SymbolThemeFontFamily", out var font)
				&& font is FontFamily fontFamily)
			{
				icon.FontFamily = fontFamily;
			}

			var button = new HyperlinkButton
			{
				Padding = new Thickness(4),
				VerticalAlignment = VerticalAlignment.Center,
				Content = icon,
			};
			Grid.SetColumn(button, column);
			// A binding with no path sets Tag to the whole data context, which is the field item
			// the row is bound to.
			button.SetBinding(FrameworkElement.TagProperty, new Binding());
			return button;
		}
	}
}
