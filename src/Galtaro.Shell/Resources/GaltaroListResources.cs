using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

namespace Galtaro.Shell.Resources;

internal static partial class GaltaroListResources
{
	// Template of a button-like control: the root grid takes the configured
	// pointer-over and pressed brushes, and the theme's disabled colours.
	private const string ConfiguredButtonTemplateXaml = """
		<ControlTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
		                 xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
			<Grid x:Name="TemplateRoot"
			      Background="{Binding Background, RelativeSource={RelativeSource TemplatedParent}}"
			      CornerRadius="{Binding CornerRadius, RelativeSource={RelativeSource TemplatedParent}}"
			      Padding="{Binding Padding, RelativeSource={RelativeSource TemplatedParent}}">
				<VisualStateManager.VisualStateGroups>
					<VisualStateGroup x:Name="CommonStates">
						<VisualState x:Name="Normal" />
						<VisualState x:Name="PointerOver">
							<VisualState.Setters>
								<Setter Target="TemplateRoot.Background" Value="{StaticResource GaltaroConfiguredButtonPointerOverBrush}" />
							</VisualState.Setters>
						</VisualState>
						<VisualState x:Name="Pressed">
							<VisualState.Setters>
								<Setter Target="TemplateRoot.Background" Value="{StaticResource GaltaroConfiguredButtonPressedBrush}" />
							</VisualState.Setters>
						</VisualState>
						<VisualState x:Name="Disabled">
							<VisualState.Setters>
								<Setter Target="TemplateRoot.Background" Value="{ThemeResource ButtonBackgroundDisabled}" />
								<Setter Target="ContentPresenter.Foreground" Value="{ThemeResource ButtonForegroundDisabled}" />
							</VisualState.Setters>
						</VisualState>
					</VisualStateGroup>
				</VisualStateManager.VisualStateGroups>
				<ContentPresenter x:Name="ContentPresenter"
				                  Content="{Binding Content, RelativeSource={RelativeSource TemplatedParent}}"
				                  ContentTemplate="{Binding ContentTemplate, RelativeSource={RelativeSource TemplatedParent}}"
				                  Foreground="{Binding Foreground, RelativeSource={RelativeSource TemplatedParent}}"
				                  HorizontalAlignment="{Binding HorizontalContentAlignment, RelativeSource={RelativeSource TemplatedParent}}"
				                  VerticalAlignment="{Binding VerticalContentAlignment, RelativeSource={RelativeSource TemplatedParent}}"
				                  AutomationProperties.AccessibilityView="Raw" />
			</Grid>
		</ControlTemplate>
		""";

	/// <summary>
	/// Parses the template at each call, so every caller gets its own instance. The two Galtaro
	/// brush keys are StaticResource lookups, so they must be reachable from wherever the template
	/// is loaded and applied, or the lookup fails.
	/// </summary>
	internal static ControlTemplate CreateConfiguredButtonTemplate()
	{
		// The Disabled state sets ContentPresenter.Foreground by element name; renaming the
		// presenter or the TemplateRoot grid breaks those setters.
		return (ControlTemplate)XamlReader.Load(ConfiguredButtonTemplateXaml);
	}
}
