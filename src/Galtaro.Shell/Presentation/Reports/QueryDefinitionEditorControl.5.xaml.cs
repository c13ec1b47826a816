/*
 * Builds in code the row template for a list of query variables. Each row shows a column name over
 * a smaller, dimmed source line, followed by edit and remove buttons. Rows bind to properties of
 * the item they display. Each button's Tag is bound to that whole item, so the shared click
 * handlers receive it with the click.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Reports
{
	public sealed partial class QueryDefinitionEditorControl : UserControl
	{
		/// <summary>
		/// The factory runs once per realized row, so every row gets its own element tree and its
		/// own button instances.
		/// </summary>
		private DataTemplate CreateVariableItemTemplate() => new DataTemplate(() => BuildVariableItem());

		private UIElement BuildVariableItem()
		{
			var root = new Grid
			{
				Padding = new Thickness(0, 3, 0, 3),
				ColumnSpacing = 8,
			};
			// The star column takes the leftover width, letting long text trim with an ellipsis
			// while the two Auto button columns keep their full size.
			root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			var info = new StackPanel
			{
				VerticalAlignment = VerticalAlignment.Center,
			};

			var columnName = new TextBlock
			{
				TextTrimming = TextTrimming.CharacterEllipsis,
			};
			columnName.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("ColumnName") });
			info.Children.Add(columnName);

			var source = new TextBlock
			{
				FontSize = 11,
				Opacity = 0.6,
				TextTrimming = TextTrimming.CharacterEllipsis,
			};
			source.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("SourceDisplay") });
			// The tooltip repeats the source text so it stays readable when the line is trimmed.
			source.SetBinding(ToolTipService.ToolTipProperty, new Binding { Path = new PropertyPath("SourceDisplay") });
			info.Children.Add(source);

			Grid.SetColumn(info, 0);
			root.Children.Add(info);

			root.Children.Add(CreateVariableButton("\uE70F", "Edit this variable", EditVariable_Click, 1));
			root.Children.Add(CreateVariableButton("\uE74D", "Remove this variable", RemoveVariable_Click, 2));

			return root;
		}

		private static HyperlinkButton CreateVariableButton(string glyph, string toolTip, RoutedEventHandler click, int column)
		{
			var icon = new FontIcon
			{
				Glyph = glyph,
				FontSize = 12,
			};
			// The theme's symbol font is applied only when that application resource exists and is
			// a FontFamily; otherwise the icon keeps its default font.
			if (Application.Current?.Resources is { } resources
				&& resources.TryGetValue("SymbolThemeFontFamily", out var font)
				&& font is FontFamily family)
			{
				icon.FontFamily = family;
			}

			var button = new HyperlinkButton
			{
				Padding = new Thickness(4),
				VerticalAlignment = VerticalAlignment.Center,
				Content = icon,
			};
			Grid.SetColumn(button, column);
			// A Binding with no path binds Tag to the row's DataContext, which is the variable
			// item itself.
			button.SetBinding(FrameworkElement.TagProperty, new Binding());
			button.Click += click;
			ToolTipService.SetToolTip(button, toolTip);
			return button;
		}
	}
}
