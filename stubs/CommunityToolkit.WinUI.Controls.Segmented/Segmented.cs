// Stands in for CommunityToolkit.WinUI.Controls.Segmented (not served here): the Segmented control, a ListViewBase
// whose item containers are SegmentedItem (CommunityToolkit.WinUI.Controls.Segmented). Default style: CommunityToolkit.WinUI.Controls.Segmented Themes/Generic.xaml.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.Controls;

public partial class Segmented : ListViewBase
{
    private int _internalSelectedIndex = -1;
    private bool _hasLoaded;

    public Segmented()
    {
        SegmentedResources.EnsureInApplication();
        DefaultStyleKey = typeof(Segmented);
        RegisterPropertyChangedCallback(SelectedIndexProperty, OnSelectedIndexChanged);
    }

    protected override DependencyObject GetContainerForItemOverride() => new SegmentedItem();

    protected override bool IsItemItsOwnContainerOverride(object item) => item is SegmentedItem;

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        // A SelectedIndex set before the template (markup, initializers) is applied once the items are in place.
        if (!_hasLoaded)
        {
            _hasLoaded = true;
            if (_internalSelectedIndex > -1)
            {
                SelectedIndex = _internalSelectedIndex;
            }
        }
    }

    protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
    {
        base.PrepareContainerForItemOverride(element, item);

        // <SegmentedItem IsSelected="True"/> in markup selects that item.
        if (element is SegmentedItem { IsSelected: true } && SelectedIndex < 0)
        {
            SelectedItem = item;
        }
    }

    private void OnSelectedIndexChanged(DependencyObject sender, DependencyProperty dp)
    {
        if (_internalSelectedIndex == -1 && SelectedIndex > -1)
        {
            _internalSelectedIndex = SelectedIndex;
        }
    }
}
