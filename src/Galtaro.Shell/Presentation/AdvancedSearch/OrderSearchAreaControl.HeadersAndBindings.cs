/*
 * Holds a fixed list of column headers and a helper that binds a company ComboBox to its data
 * context's company list and selected company id.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using Galtaro.Data.Dto;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// The Orders tab of the advanced-search window.
/// </summary>
public sealed partial class OrderSearchAreaControl : UserControl
{
    private static readonly TimeSpan DoorbellTimeout = TimeSpan.FromSeconds(45);

    /// <summary>
    /// Has seventeen entries; positions 1 and 6 are empty strings, so those columns show no header
    /// text.
    /// </summary>
    private static readonly string[] Headers =
    {
        "Customer", "", "Territory", "County", "Tags", "Order #", "", "Order Date", "Install Date",
        "Type", "Status", "Category", "Source", "Subtotal", "Tax", "Total", "Balance"
    };

    /// <summary>
    /// Neither binding sets a Source, so both resolve against the picker's DataContext.
    /// </summary>
    private static void ApplyCompanyBindings(ComboBox companyPicker)
    {
        companyPicker.SetBinding(ItemsControl.ItemsSourceProperty,
            new Binding { Path = new PropertyPath("CompaniesWithAny") });
        // TwoWay makes a user's selection write back to CompanyId, not only read from it.
        companyPicker.SetBinding(Selector.SelectedValueProperty,
            new Binding { Path = new PropertyPath("CompanyId"), Mode = BindingMode.TwoWay });
    }
}
