using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Reports;

public sealed partial class QueryDefinitionEditorControl : UserControl
{
	// Row layout for the parameter list: title and summary, then edit and remove buttons.
	private DataTemplate CreateParameterItemTemplate()
	{
		var owner = new WeakReference<QueryDefinitionEditorControl>(this);

		return new DataTemplate(() =>
		{
			var grid = new Grid
			{
				Padding = new Thickness(0, 3, 0, 3),
				ColumnSpacing = 8
			};
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

			var textPanel = new StackPanel { VerticalAlignment = VerticalAlignment.Center };

			var title = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
			title.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Title") });
			textPanel.Children.Add(title);

			var summary = new TextBlock
			{
				FontSize = 11,
				Opacity = 0.6,
				TextTrimming = TextTrimming.CharacterEllipsis
			};
			summary.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Summary") });
			textPanel.Children.Add(summary);

			Grid.SetColumn(textPanel, 0);
			grid.Children.Add(textPanel);

			var editButton = CreateParameterIconButton("\uE70F", 1, "Edit this parameter");
			editButton.Click += (sender, e) =>
			{
				if (owner.TryGetTarget(out var control))
				{
					control.EditParameter_Click(sender, e);
				}
			};
			grid.Children.Add(editButton);

			var removeButton = CreateParameterIconButton("\uE74D", 2, "Remove this parameter");
			removeButton.Click += (sender, e) =>
			{
				if (owner.TryGetTarget(out var control))
				{
					control.RemoveParameter_Click(sender, e);
				}
			};
			grid.Children.Add(removeButton);

			return grid;
		});
	}

	private static HyperlinkButton CreateParameterIconButton(string glyph, int column, string toolTip)
	{
		var icon = new FontIcon
		{
			Glyph = glyph,
			FontSize = 12
		};
		if (Application.Current?.Resources is { } resources
			&& resources.TryGetValue("SymbolThemeFontFamily", out var fontFamily)
			&& fontFamily is FontFamily symbolFont)
		{
			icon.FontFamily = symbolFont;
		}

		var button = new HyperlinkButton
		{
			Padding = new Thickness(4),
			VerticalAlignment = VerticalAlignment.Center,
			Content = icon
		};
		Grid.SetColumn(button, column);
		button.SetBinding(FrameworkElement.TagProperty, new Binding());
		ToolTipService.SetToolTip(button, toolTip);
		return button;
	}
}
