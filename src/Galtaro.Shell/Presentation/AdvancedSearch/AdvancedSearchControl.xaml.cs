using Microsoft.UI.Xaml;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Search;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// The Advanced Search screen ("advancedSearch" in the control registry): one tab per area in the
/// <see cref="ISearchAreaRegistry"/>, in the registry's order, leaving out the areas whose required
/// capability the tenant lacks. An area's control is built the first time its tab is shown.
/// </summary>
public sealed partial class AdvancedSearchControl : UserControl
{
    public AdvancedSearchControl()
    {
        InitializeComponent();

        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        var registry = services.GetRequiredService<ISearchAreaRegistry>();
        var capabilities = services.GetService<ICapabilityService>();

        foreach (var area in registry.GetAreas())
        {
            if (area.RequiredCapability is { } required && capabilities?.HasCapability(required) != true)
            {
                continue;
            }

            // The tab holds a placeholder from the start: the TabView shows a tab's content when the tab
            // is selected, before SelectionChanged runs, so the area control goes into the placeholder.
            AreaTabs.TabItems.Add(new TabViewItem
            {
                Header = area.DisplayName,
                IsClosable = false,
                Tag = area,
                Content = new ContentControl
                {
                    HorizontalContentAlignment = HorizontalAlignment.Stretch,
                    VerticalContentAlignment = VerticalAlignment.Stretch,
                },
            });
        }

        if (AreaTabs.TabItems.Count > 0)
        {
            AreaTabs.SelectedIndex = 0;
            ShowSelectedArea();
        }
    }

    private void AreaTabs_SelectionChanged(object sender, SelectionChangedEventArgs e) => ShowSelectedArea();

    private void ShowSelectedArea()
    {
        if (AreaTabs.SelectedItem is TabViewItem { Content: ContentControl { Content: null } host, Tag: SearchAreaRegistration area })
        {
            host.Content = area.Factory();
        }
    }
}
