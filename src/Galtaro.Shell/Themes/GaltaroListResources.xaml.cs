/*
 * Builds a list item's visual tree in code: a two-column Grid holding hover, selection,
 * multi-select and content elements, with each part passed to an On...Created hook right after it
 * is made. The hooks shown register the element's name in a private NameScope and store it in a
 * matching property. Build attaches that scope to the root at the end, after every hook has run.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Themes
{
	internal partial class GaltaroListResources
	{
		internal partial class ListItemTemplate
		{
			/// <summary>
			/// Filled by the hooks during Build and attached to the root only if the root has no
			/// scope of its own by then.
			/// </summary>
			private readonly NameScope _nameScope = new NameScope();

			private Grid TemplateRoot { get; set; }
			private Border HoverLayer { get; set; }
			private Border SelectedLayer { get; set; }
			private Border SelectedTintLayer { get; set; }
			private Border SelectionIndicator { get; set; }
			private Border MultiSelectSquare { get; set; }
			private FontIcon MultiSelectCheck { get; set; }
			private ContentPresenter ContentPresenter { get; set; }

			private VisualStateGroup CommonStates { get; set; }
			private VisualState Normal { get; set; }
			private VisualState PointerOver { get; set; }
			private VisualState Pressed { get; set; }
			private VisualState Selected { get; set; }
			private VisualState PointerOverSelected { get; set; }
			private VisualState PressedSelected { get; set; }

			private VisualStateGroup DisabledStates { get; set; }
			private VisualState Enabled { get; set; }
			private VisualState Disabled { get; set; }

			private VisualStateGroup MultiSelectStates { get; set; }
			private VisualState MultiSelectEnabled { get; set; }
			private VisualState MultiSelectDisabled { get; set; }

			public UIElement Build()
			{
				var root = new Grid
				{
					Name = "TemplateRoot",
				};
				// Column 0 sizes to its content, which here is the 12px-margin, 20px-wide
				// multi-select square, and column 1 takes the remaining width.
				root.ColumnDefinitions.Add(new ColumnDefinition
				{
					Width = new GridLength(1, GridUnitType.Auto)
				});
				root.ColumnDefinitions.Add(new ColumnDefinition
				{
					Width = new GridLength(1, GridUnitType.Star)
				});

				var hoverLayer = new Border
				{
					Name = "HoverLayer",
				};
				OnHoverLayerCreated(hoverLayer);
				// Children added earlier draw beneath later ones, so this layer sits at the bottom
				// and the content presenter ends up on top.
				root.Children.Add(hoverLayer);

				var selectedTintLayer = new Border
				{
					Name = "SelectedTintLayer"
				};
				OnSelectedTintLayerCreated(selectedTintLayer);
				// The tint layer is not added to the root directly; it renders inside
				// SelectedLayer as its child.
				var selectedLayer = new Border
				{
					Name = "SelectedLayer",
					Child = selectedTintLayer
				};
				OnSelectedLayerCreated(selectedLayer);
				root.Children.Add(selectedLayer);

				// With no column set, this 4px strip sits at the left edge of column 0.
				var selectionIndicator = new Border
				{
					Name = "SelectionIndicator",
					Width = 4,
					HorizontalAlignment = HorizontalAlignment.Left,
				};
				OnSelectionIndicatorCreated(selectionIndicator);
				root.Children.Add(selectionIndicator);

				var multiSelectCheck = new FontIcon
				{
					Name = "MultiSelectCheck",
					Glyph = "\uE73E",
					FontSize = 14,
				};
				OnMultiSelectCheckCreated(multiSelectCheck);
				var multiSelectSquare = new Border
				{
					Name = "MultiSelectSquare",
					Width = 20,
					Height = 20,
					Margin = new Thickness(12, 0, 0, 0),
					VerticalAlignment = VerticalAlignment.Center,
					BorderThickness = new Thickness(1),
					CornerRadius = new CornerRadius(2),
					Visibility = Visibility.Collapsed,
					Child = multiSelectCheck
				};
				OnMultiSelectSquareCreated(multiSelectSquare);
				root.Children.Add(multiSelectSquare);

				var contentPresenter = new ContentPresenter
				{
					Name = "ContentPresenter",
				};
				OnContentPresenterCreated(contentPresenter);
				root.Children.Add(contentPresenter);

				// Runs last, after every child is in place.
				OnTemplateRootCreated(root);

				// A scope already set on the root, for example by OnTemplateRootCreated, is kept
				// rather than replaced.
				if (NameScope.GetNameScope(root) is null)
				{
					NameScope.SetNameScope(root, _nameScope);
					_nameScope.Owner = root;
				}

				return root;
			}

			private void OnHoverLayerCreated(Border border)
			{
				_nameScope.RegisterName("HoverLayer", border);
				HoverLayer = border;
				// Spanning both columns makes the hover background cover the full row instead of
				// only the auto-sized column 0.
				Grid.SetColumnSpan(border, 2);
			}

			private void OnSelectedTintLayerCreated(Border border)
			{
				_nameScope.RegisterName("SelectedTintLayer", border);
				SelectedTintLayer = border;
			}
		}
	}
}
