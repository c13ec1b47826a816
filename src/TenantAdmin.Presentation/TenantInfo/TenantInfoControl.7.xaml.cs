/*
 * Builds the tenant details view in code instead of markup. CreateTenantDetailsScrollViewer wraps
 * a two-column grid whose nine rows show TenantInfo values through bindings with relative paths,
 * so they resolve against whatever DataContext the elements inherit once they are placed in the
 * tree. The BindHidden helpers attach Visibility bindings that collapse a panel for support
 * tenants or hide the details while IsTenantInfoLoading is true. Both helpers use
 * CreateInvertedVisibilityBinding, which reads the converter from application resources when
 * called, so the resource must already be loaded.
 */
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using System;
using TenantAdmin.Presentation.RestApiLog;
using Uno.Extensions;
using Uno.Extensions.Logging;
using Galtaro.Contracts.TenantAdmin.v1;
using Galtaro.Data.Dto.Auth;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Models.Search;
using Galtaro.Shell.Navigation;
using Galtaro.Shell.OK_MessageBox.Services;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Loading;
using Galtaro.Shell.Services.Localization;
using Galtaro.Shell.Services.Logger;
using Galtaro.Shell.Services.Skeleton;
using Galtaro.Shell.Services.Snackbar;
using Galtaro.Shell.Services.Tenants;

namespace TenantAdmin.Presentation.TenantInfo
{
    /// <summary>
    /// Provides tenant registry management and diagnostics.
    /// </summary>
    public sealed partial class TenantInfoControl : UserControl, IClosableControl
    {
        /// <summary>
        /// Resource key looked up in Application.Current.Resources, plus the converter parameter
        /// that asks it to invert true/false.
        /// </summary>
        private const string BoolToVisibilityConverterKey = "BoolToVisibilityConverter";
        private const string InvertParameter = "invert";

        /// <summary>
        /// Stretches list item content to full width and removes the item padding.
        /// </summary>
        private static Style CreateStretchedListItemStyle()
        {
            var style = new Style { TargetType = typeof(ListViewItem) };
            style.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
            style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(0)));
            return style;
        }

        private static ScrollViewer CreateTenantDetailsScrollViewer()
        {
            var scrollViewer = new ScrollViewer
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                Content = CreateTenantDetailsGrid()
            };
            // Places the scroll viewer in row 1 of the parent grid that receives it.
            Grid.SetRow(scrollViewer, 1);
            return scrollViewer;
        }

        private static Grid CreateTenantDetailsGrid()
        {
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // Nine auto-height rows, one for each bound field below; adding a field means raising
            // this count to match.
            for (var row = 0; row < 9; row++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            AddBoundText(grid, 0, "TenantInfo.Name");
            AddBoundText(grid, 1, "TenantInfo.Id");

            // Row 2 stacks the key text above a CopyButton, and both bind to TenantKey so the
            // button always copies the value shown.
            var keyPanel = new StackPanel();
            var keyText = new TextBlock();
            keyText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("TenantInfo.TenantKey") });
            keyPanel.Children.Add(keyText);
            var copyButton = new CopyButton();
            copyButton.SetBinding(CopyButton.TextProperty, new Binding { Path = new PropertyPath("TenantInfo.TenantKey") });
            keyPanel.Children.Add(copyButton);
            Grid.SetRow(keyPanel, 2);
            Grid.SetColumn(keyPanel, 1);
            grid.Children.Add(keyPanel);

            AddBoundText(grid, 3, "TenantInfo.TimeZone");
            AddBoundText(grid, 4, "TenantInfo.DatabaseServer");
            AddBoundText(grid, 5, "TenantInfo.DatabaseName");
            AddBoundText(grid, 6, "TenantInfo.ConnectionStringDisplay");
            AddBoundText(grid, 7, "TenantInfo.IsSupportTenant");
            AddBoundText(grid, 8, "TenantInfo.IsInactive");
            return grid;
        }

        /// <summary>
        /// Puts a bound TextBlock in column 1, the star-width column, at the given row.
        /// </summary>
        private static void AddBoundText(Grid grid, int row, string path)
        {
            var text = new TextBlock();
            Grid.SetRow(text, row);
            Grid.SetColumn(text, 1);
            text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath(path) });
            grid.Children.Add(text);
        }

        /// <summary>
        /// The panel is visible while IsSupportTenant is false and hidden while it is true.
        /// </summary>
        private static void BindHiddenForSupportTenant(StackPanel panel)
        {
            panel.SetBinding(UIElement.VisibilityProperty, CreateInvertedVisibilityBinding("TenantInfo.IsSupportTenant"));
        }

        /// <summary>
        /// Resets the scroll bar to Auto on the viewer passed in, then hides it while
        /// IsTenantInfoLoading is true.
        /// </summary>
        private static void BindHiddenWhileLoading(ScrollViewer scrollViewer)
        {
            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            scrollViewer.SetBinding(UIElement.VisibilityProperty, CreateInvertedVisibilityBinding("IsTenantInfoLoading"));
        }

        /// <summary>
        /// Uses as, so a resource under this key that is not an IValueConverter gives a binding
        /// with no converter.
        /// </summary>
        private static Binding CreateInvertedVisibilityBinding(string path)
        {
            return new Binding
            {
                Path = new PropertyPath(path),
                Converter = Application.Current.Resources[BoolToVisibilityConverterKey] as IValueConverter,
                ConverterParameter = InvertParameter
            };
        }
    }
}
