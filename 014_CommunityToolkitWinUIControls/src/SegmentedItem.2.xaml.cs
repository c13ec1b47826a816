using CommunityToolkit.WinUI.Helpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace CommunityToolkit.WinUI.Controls;

/// <summary>
/// Implementation of a button like control which act as a <see cref="Segmented"/> item.
/// </summary>
[TemplatePart(SegmentedItem.PART_Root, typeof(Grid))]
[TemplatePart(SegmentedItem.PART_IconBox, typeof(Viewbox))]
[TemplatePart(SegmentedItem.PART_IconPresenter, typeof(ContentPresenter))]
[TemplatePart(SegmentedItem.PART_ContentPresenter, typeof(ContentPresenter))]

public partial class SegmentedItem : ContentControl
{
}
