using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.Entity.Timeline
{
    public sealed partial class EntityTimelineControl : UserControl
    {
        private void ConfigureRoot()
        {
            Name = "Root";
            HorizontalAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;
        }

        private DataTemplate CreateFilterToggleTemplate()
        {
            return new DataTemplate(() => CreateFilterToggle());
        }

        private ToggleButton CreateFilterToggle()
        {
            var icon = new FontIcon
            {
                FontSize = 14,
            };
            icon.SetBinding(FontIcon.GlyphProperty, new Binding { Path = new PropertyPath("IconGlyph") });

            var label = new TextBlock();
            label.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Label") });

            var toggle = new ToggleButton
            {
                Padding = new Thickness(12, 6, 12, 6),
                MinWidth = 92,
                Content = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Spacing = 6,
                    Children =
                    {
                        icon,
                        label
                    }
                },
            };
            toggle.SetBinding(FrameworkElement.TagProperty, new Binding { Path = new PropertyPath("Key") });
            toggle.Loaded += FilterToggle_Loaded;
            toggle.Click += FilterToggle_Click;
            return toggle;
        }

        private void ConfigureSortSegmented(Segmented segmented)
        {
            segmented.Loaded += SortSegmented_Loaded;
            segmented.SelectionChanged += SortSegmented_SelectionChanged;
        }

        private void ConfigureTimelineList(ListView list)
        {
            list.SelectionChanged += TimelineList_SelectionChanged;
        }

        private void ConfigureOverlayBackButton(Button button)
        {
            button.Click += OnOverlayBackClicked;
        }

        private void ConfigureBusyIndicator(ProgressRing ring)
        {
            Grid.SetRow(ring, 1);
            Application.Current.Resources.TryGetValue("BoolToVisibilityConverter", out var converter);
            ring.SetBinding(
                UIElement.VisibilityProperty,
                new Binding { Path = new PropertyPath("IsBusy"), Converter = converter as IValueConverter });
        }

        private void ConfigurePaging(PagingControl paging)
        {
            Grid.SetRow(paging, 2);
            paging.SetBinding(
                PagingControl.TotalItemCountProperty,
                new Binding { Path = new PropertyPath("TotalCount") });
            paging.SetBinding(
                PagingControl.CurrentPageProperty,
                new Binding { Path = new PropertyPath("CurrentPage"), Mode = BindingMode.TwoWay });
            paging.SetBinding(
                PagingControl.PageSizeProperty,
                new Binding { Path = new PropertyPath("PageSize"), Mode = BindingMode.TwoWay });
        }
    }
}
