namespace Galtaro.Shell.Presentation.Products;

/// <summary>How the product list renders.</summary>
public enum ProductPickerViewMode
{
    /// <summary>
    /// List or grid layout for the product picker.
    /// </summary>
    List,
    Grid
}
