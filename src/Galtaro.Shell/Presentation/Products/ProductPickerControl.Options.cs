using Galtaro.Data.Dto.Products;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Products;

// The picker options that the product picker dialogs and the product merge panel set in their xaml.
public sealed partial class ProductPickerControl
{
    public static readonly DependencyProperty ShowPriceProperty =
        DependencyProperty.Register(
            nameof(ShowPrice),
            typeof(bool),
            typeof(ProductPickerControl),
            new PropertyMetadata(true, OnShowPriceChanged));

    public static readonly DependencyProperty BrowseAllProperty =
        DependencyProperty.Register(
            nameof(BrowseAll),
            typeof(bool),
            typeof(ProductPickerControl),
            new PropertyMetadata(false));

    public static readonly DependencyProperty ScopeToCompanyProperty =
        DependencyProperty.Register(
            nameof(ScopeToCompany),
            typeof(bool),
            typeof(ProductPickerControl),
            new PropertyMetadata(true));

    /// <summary>Whether a result row shows the product's price.</summary>
    public bool ShowPrice
    {
        get => (bool)GetValue(ShowPriceProperty);
        set => SetValue(ShowPriceProperty, value);
    }

    /// <summary>Lists products for an empty query too, so the user can browse without typing.</summary>
    public bool BrowseAll
    {
        get => (bool)GetValue(BrowseAllProperty);
        set => SetValue(BrowseAllProperty, value);
    }

    /// <summary>
    /// Whether the search is scoped to the pricing company (or a single-company tenant's own company).
    /// Off, the picker searches every company.
    /// </summary>
    public bool ScopeToCompany
    {
        get => (bool)GetValue(ScopeToCompanyProperty);
        set => SetValue(ScopeToCompanyProperty, value);
    }

    private bool _priceHookAttached;

    private static void OnShowPriceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var me = (ProductPickerControl)d;
        if (me._priceHookAttached)
            return;
        me._priceHookAttached = true;
        // The price is the second cell of ProductRowTemplate; rows are shown or hidden as they are realized.
        me.ResultsList.ContainerContentChanging += (_, args) =>
        {
            if (args.Item is ProductSearchResultDto
                && args.ItemContainer?.ContentTemplateRoot is Grid row
                && row.Children.Count > 1)
            {
                row.Children[1].Visibility = me.ShowPrice ? Visibility.Visible : Visibility.Collapsed;
            }
        };
    }
}
