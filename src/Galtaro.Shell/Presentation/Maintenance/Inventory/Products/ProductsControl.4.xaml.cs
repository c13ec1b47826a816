using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Input;

using Uno.Extensions;
using Uno.Extensions.Navigation.Regions;


namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

/// <summary>
/// Administrative Products window. Left Searchable List + a right editor
/// with the action bar, the editor tabs and the bundle Items list.
/// </summary>
public sealed partial class ProductsControl : UserControl
{
	/// <summary>
	/// CompanyId stays null until a company is picked.
	/// </summary>
	private sealed class CompanyPickHolder { public int? CompanyId { get; set; } }

	// Product list row: name over the SKU caption.
	private const string ProductItemTemplateXaml =
		"<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" +
		"<StackPanel Padding=\"0,6\">" +
		"<TextBlock Text=\"{Binding Name}\" FontWeight=\"SemiBold\" TextWrapping=\"Wrap\" />" +
		"<TextBlock Text=\"{Binding Sku}\" Opacity=\"0.7\" Style=\"{StaticResource CaptionTextBlockStyle}\" />" +
		"</StackPanel>" +
		"</DataTemplate>";

	/// <summary>
	/// Parses the markup on every call, so each call yields a fresh template. The string carries
	/// its own default XAML namespace because XamlReader.Load has no page context, and
	/// CaptionTextBlockStyle must resolve from application-level resources.
	/// </summary>
	private static DataTemplate CreateProductItemTemplate()
		=> (DataTemplate)XamlReader.Load(ProductItemTemplateXaml);
}
