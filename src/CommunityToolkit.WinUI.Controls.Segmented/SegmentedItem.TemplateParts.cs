using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace CommunityToolkit.WinUI.Controls;

/// <summary>
/// Implementation of a button like control which act as a <see cref="Segmented"/> item.
/// </summary>
[TemplatePart(Name = SegmentedItem.PART_Root, Type = typeof(Grid))]
[TemplatePart(Name = SegmentedItem.PART_IconBox, Type = typeof(Viewbox))]
[TemplatePart(Name = SegmentedItem.PART_IconPresenter, Type = typeof(ContentPresenter))]
[TemplatePart(Name = SegmentedItem.PART_ContentPresenter, Type = typeof(ContentPresenter))]

public partial class SegmentedItem : ListViewItem
{
}
