// Stands in for CommunityToolkit.WinUI.Controls.Segmented (not served here): SegmentedMarginConverter, which gives a
// SegmentedItem's hover border the margin of its place in the Segmented (first, middle or last item).
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace CommunityToolkit.WinUI.Controls;

public partial class SegmentedMarginConverter : DependencyObject, IValueConverter
{
    public static readonly DependencyProperty LeftItemMarginProperty = DependencyProperty.Register(
        nameof(LeftItemMargin), typeof(Thickness), typeof(SegmentedMarginConverter), new PropertyMetadata(default(Thickness)));

    public static readonly DependencyProperty MiddleItemMarginProperty = DependencyProperty.Register(
        nameof(MiddleItemMargin), typeof(Thickness), typeof(SegmentedMarginConverter), new PropertyMetadata(default(Thickness)));

    public static readonly DependencyProperty RightItemMarginProperty = DependencyProperty.Register(
        nameof(RightItemMargin), typeof(Thickness), typeof(SegmentedMarginConverter), new PropertyMetadata(default(Thickness)));

    public Thickness LeftItemMargin
    {
        get => (Thickness)GetValue(LeftItemMarginProperty);
        set => SetValue(LeftItemMarginProperty, value);
    }

    public Thickness MiddleItemMargin
    {
        get => (Thickness)GetValue(MiddleItemMarginProperty);
        set => SetValue(MiddleItemMarginProperty, value);
    }

    public Thickness RightItemMargin
    {
        get => (Thickness)GetValue(RightItemMarginProperty);
        set => SetValue(RightItemMarginProperty, value);
    }

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        var item = value as SegmentedItem;
        if (item is null || ItemsControl.ItemsControlFromItemContainer(item) is not { } owner)
        {
            return MiddleItemMargin;
        }

        var index = owner.IndexFromContainer(item);
        if (index == 0)
        {
            return LeftItemMargin;
        }

        return index == owner.Items.Count - 1 ? RightItemMargin : MiddleItemMargin;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotSupportedException();
}
