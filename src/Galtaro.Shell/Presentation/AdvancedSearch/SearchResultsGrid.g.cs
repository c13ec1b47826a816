using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Galtaro.Shell.Presentation.AdvancedSearch {
    public sealed partial class SearchResultsGrid : global::Microsoft.UI.Xaml.Controls.UserControl {
		private partial class __SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816 
		{
			public partial class __UseCon_ResΞ1_DatTem {
				public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
				{
					this.__ResourceOwner_1 = __ResourceOwner_1;
					var grid = new Grid { ColumnSpacing = 8.0 };
					for (var column = 0; column < 4; column++)
					{
						var definition = new ColumnDefinition();
						BindingOperations.SetBinding(definition, ColumnDefinition.WidthProperty, new Binding { Path = new PropertyPath($"Band1.W{column}") });
						grid.ColumnDefinitions.Add(definition);
					}
					for (var column = 0; column < 4; column++)
					{
						var text = new TextBlock
						{
							VerticalAlignment = VerticalAlignment.Center,
							TextTrimming = TextTrimming.CharacterEllipsis,
						};
						Grid.SetColumn(text, column);
						BindingOperations.SetBinding(text, TextBlock.TextProperty, new Binding { Path = new PropertyPath($"Band1.V{column}") });
						grid.Children.Add(text);
					}
					this.__rootInstance = grid;
					global::Microsoft.UI.Xaml.DependencyObject __rootInstance_ = __rootInstance;
					if (__rootInstance_ is not null)
					{
						if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootInstance_) is null)
						{
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootInstance_, __nameScope);
							__nameScope.Owner = __rootInstance_;
						}
						Uno.UI.FrameworkElementHelper.AddObjectReference(__rootInstance_, this);
					}
					return __rootInstance;
				}
				private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
			}

			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[CreateNewOnMetadataUpdate]
			public partial class __UseCon_ResΞ2_DatTem {
				[EditorBrowsable(EditorBrowsableState.Never)]
				private const string __baseUri_prefix_SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816 = "ms-appx:///Galtaro.Shell/";
				[EditorBrowsable(EditorBrowsableState.Never)]
				private const string __baseUri_SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816 = "ms-appx:///Galtaro.Shell/Presentation/AdvancedSearch/SearchResultsGrid.xaml";
				private object __ResourceOwner_1;
				private global::Microsoft.UI.Xaml.UIElement __rootInstance;
			}
		}
	}
}
