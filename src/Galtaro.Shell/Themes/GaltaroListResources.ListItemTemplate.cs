using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Themes
{
	// The part hooks that GaltaroListResources.xaml.cs calls while it builds the list item template: each one
	// registers its element under its name in the template's name scope and keeps it, as OnHoverLayerCreated does.
	internal partial class GaltaroListResources
	{
		internal partial class ListItemTemplate
		{
			private void OnSelectedLayerCreated(Border border)
			{
				_nameScope.RegisterName("SelectedLayer", border);
				SelectedLayer = border;
				// Like the hover layer, the selection covers the check box area as well as the content.
				Grid.SetColumnSpan(border, 2);
			}

			private void OnSelectionIndicatorCreated(Border border)
			{
				_nameScope.RegisterName("SelectionIndicator", border);
				SelectionIndicator = border;
			}

			private void OnMultiSelectCheckCreated(FontIcon icon)
			{
				_nameScope.RegisterName("MultiSelectCheck", icon);
				MultiSelectCheck = icon;
			}

			private void OnMultiSelectSquareCreated(Border border)
			{
				_nameScope.RegisterName("MultiSelectSquare", border);
				MultiSelectSquare = border;
			}

			private void OnContentPresenterCreated(ContentPresenter presenter)
			{
				_nameScope.RegisterName("ContentPresenter", presenter);
				ContentPresenter = presenter;
				// Column 0 holds the multi-select square; the content starts after it.
				Grid.SetColumn(presenter, 1);
			}

			private void OnTemplateRootCreated(Grid root)
			{
				_nameScope.RegisterName("TemplateRoot", root);
				TemplateRoot = root;
			}
		}
	}
}
