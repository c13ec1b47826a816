using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Presentation.Maintenance.ActionQueues
{
    public sealed partial class ActionQueuesAdminControl : UserControl, Galtaro.Shell.Services.CustomControl.IClosableControl
    {
        private const string CaptionTextStyleKey = "GaltaroCaptionTextStyle";

        private static UIElement BuildQueueListItem()
        {
            var grid = new Grid
            {
                ColumnSpacing = 8,
                Padding = new Thickness(4, 6, 4, 6),
            };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            var captionStyle = Application.Current.Resources.TryGetValue(CaptionTextStyleKey, out var style) ? style as Style : null;

            var nameText = new TextBlock
            {
                FontWeight = FontWeights.SemiBold,
                TextTrimming = TextTrimming.CharacterEllipsis,
            };
            nameText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Name") });

            var queryKeyText = new TextBlock
            {
                TextTrimming = TextTrimming.CharacterEllipsis,
            };
            if (captionStyle != null)
            {
                queryKeyText.Style = captionStyle;
            }
            queryKeyText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("QueryKey") });

            var textPanel = new StackPanel();
            textPanel.Children.Add(nameText);
            textPanel.Children.Add(queryKeyText);
            grid.Children.Add(textPanel);

            var modeText = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
            };
            if (captionStyle != null)
            {
                modeText.Style = captionStyle;
            }
            Grid.SetColumn(modeText, 1);
            modeText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("DistributionMode") });
            grid.Children.Add(modeText);

            return grid;
        }

        private sealed record Choice(string Label, object Value)
        {
            public override string ToString()
            {
                return Label;
            }
        }
    }
}
