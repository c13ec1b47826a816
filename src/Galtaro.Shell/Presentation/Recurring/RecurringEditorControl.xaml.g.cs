namespace Galtaro.Shell.Presentation.Recurring
{
	public sealed partial class RecurringEditorControl : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		private static global::Microsoft.UI.Xaml.Style ResolveTemplateStyle(object resourceOwner, string key)
		{
			if (resourceOwner is global::Microsoft.UI.Xaml.FrameworkElement owner
				&& owner.Resources.TryGetValue(key, out var local)
				&& local is global::Microsoft.UI.Xaml.Style localStyle)
			{
				return localStyle;
			}
			return global::Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(key, out var shared)
				? shared as global::Microsoft.UI.Xaml.Style
				: null;
		}

		partial class __RecurringEditorControl_dadc12d299c68bcc6014d3cf05905d19
		{
			public partial class __UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ2_Exp_HeaΞ0_StaPanΞ1_IteCon_IteTemΞ0_DatTem
			{
				public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
				{
					this.__ResourceOwner_1 = __ResourceOwner_1;

					var grid = new global::Microsoft.UI.Xaml.Controls.Grid
					{
						Padding = new global::Microsoft.UI.Xaml.Thickness(0, 2, 0, 0),
					};
					grid.ColumnDefinitions.Add(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition { Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star) });
					grid.ColumnDefinitions.Add(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition { Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto) });
					grid.ColumnDefinitions.Add(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition { Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto) });
					grid.ColumnDefinitions.Add(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition { Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto) });

					var description = new global::Microsoft.UI.Xaml.Controls.TextBlock
					{
						TextTrimming = global::Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis,
					};
					global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(description, 0);
					description.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("Description") });
					description.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.MarginProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("IndentMargin") });
					description.Style = ResolveTemplateStyle(__ResourceOwner_1, "GaltaroSupportingTextStyle");
					grid.Children.Add(description);

					var quantity = new global::Microsoft.UI.Xaml.Controls.TextBlock
					{
						Margin = new global::Microsoft.UI.Xaml.Thickness(12, 0, 0, 0),
					};
					global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(quantity, 1);
					quantity.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("QtyText") });
					quantity.Style = ResolveTemplateStyle(__ResourceOwner_1, "GaltaroSupportingTextStyle");
					grid.Children.Add(quantity);

					var price = new global::Microsoft.UI.Xaml.Controls.TextBlock
					{
						Margin = new global::Microsoft.UI.Xaml.Thickness(12, 0, 0, 0),
					};
					global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(price, 2);
					price.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("PriceText") });
					price.Style = ResolveTemplateStyle(__ResourceOwner_1, "GaltaroSupportingTextStyle");
					grid.Children.Add(price);

					var extended = new global::Microsoft.UI.Xaml.Controls.TextBlock
					{
						Margin = new global::Microsoft.UI.Xaml.Thickness(12, 0, 12, 0),
						FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
					};
					global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(extended, 3);
					extended.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("ExtText") });
					extended.Style = ResolveTemplateStyle(__ResourceOwner_1, "GaltaroSupportingTextStyle");
					grid.Children.Add(extended);

					__rootInstance = grid;
					return __rootInstance;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
			public class __UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ2_ExpΞ0_StaPanΞ4_IteCon_IteTemΞ0_DatTem
			{
				object __ResourceOwner_1;
				global::Microsoft.UI.Xaml.UIElement __rootInstance;

				public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
				{
					this.__ResourceOwner_1 = __ResourceOwner_1;

					var roleName = new global::Microsoft.UI.Xaml.Controls.TextBlock();
					roleName.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("OrderRoleName") });
					roleName.Style = ResolveTemplateStyle(__ResourceOwner_1, "GaltaroSupportingTextStyle");

					var separator = new global::Microsoft.UI.Xaml.Controls.TextBlock
					{
						Text = "·",
					};
					separator.Style = ResolveTemplateStyle(__ResourceOwner_1, "GaltaroSupportingTextStyle");

					var fileAs = new global::Microsoft.UI.Xaml.Controls.TextBlock();
					fileAs.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("Entity.FileAs") });
					fileAs.Style = ResolveTemplateStyle(__ResourceOwner_1, "GaltaroBodyTextStyle");

					var content = new global::Microsoft.UI.Xaml.Controls.StackPanel
					{
						Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
						Spacing = 8,
						Children =
						{
							roleName,
							separator,
							fileAs
						},
					};

					var button = new global::Microsoft.UI.Xaml.Controls.Button
					{
						HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
						HorizontalContentAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
						Background = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(global::Microsoft.UI.Colors.Transparent),
						BorderThickness = new global::Microsoft.UI.Xaml.Thickness(0),
						Padding = new global::Microsoft.UI.Xaml.Thickness(4, 6, 4, 6),
						Content = content,
					};

					var clickHandler = new __UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ2_ExpΞ0_StaPanΞ4_IteCon_IteTemΞ0_DatTemΞ0_But_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
					button.Click += clickHandler.Invoke;
					button.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, new global::Microsoft.UI.Xaml.Data.Binding());

					__rootInstance = button;
					return __rootInstance;
				}
			}

			public class __UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ2_ExpΞ0_StaPanΞ4_IteCon_IteTemΞ0_DatTemΞ0_But_Cli_Click_Handler
			{
				private global::Uno.UI.DataBinding.ManagedWeakReference _owner;

				public __UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ2_ExpΞ0_StaPanΞ4_IteCon_IteTemΞ0_DatTemΞ0_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_owner = target;
				}

				public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
				{
					var target = _owner.Target as global::Galtaro.Shell.Presentation.Recurring.RecurringEditorControl;
					target?.EntityRow_Click(sender, e);
				}
			}
		}
	}
}
