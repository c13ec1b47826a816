// Stands in for CommunityToolkit.WinUI.Controls.Segmented (not served here): the members of SegmentedItem. The class
// is declared in CommunityToolkit.WinUI.Controls.Segmented (SegmentedItem.TemplateParts.cs); its template is CommunityToolkit.WinUI.Controls.Segmented's RnsControlTemplate
// (components/Segmented/SegmentedItem.xaml), whose PART_Root this code fills with CommunityToolkit.WinUI.Controls.Segmented's code-built parts.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;

namespace CommunityToolkit.WinUI.Controls;

public partial class SegmentedItem
{
    internal const string PART_Root = "PART_Root";
    internal const string PART_IconBox = "PART_IconBox";
    internal const string PART_IconPresenter = "PART_IconPresenter";
    internal const string PART_ContentPresenter = "PART_ContentPresenter";
    private const string PART_Hover = "PART_Hover";
    private const string PART_Pill = "PART_Pill";

    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(IconElement), typeof(SegmentedItem),
        new PropertyMetadata(null, (d, _) => ((SegmentedItem)d).UpdateIconPositionState()));

    public SegmentedItem()
    {
        SegmentedResources.EnsureInApplication();
        DefaultStyleKey = typeof(SegmentedItem);
    }

    public IconElement Icon
    {
        get => (IconElement)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    protected override void OnApplyTemplate()
    {
        // The parts and their storyboards are in place before the base class moves to the current visual state.
        if (GetTemplateChild(PART_Root) is Grid root && root.Children.Count == 0)
        {
            BuildParts(root);
        }

        base.OnApplyTemplate();
        UpdateIconPositionState();
    }

    protected override void OnContentChanged(object oldContent, object newContent)
    {
        base.OnContentChanged(oldContent, newContent);
        UpdateIconPositionState();
    }

    // States of the template's SegmentedIconPositionStates group.
    private void UpdateIconPositionState()
    {
        var state = Icon is null ? "ContentOnly" : Content is null ? "IconOnly" : "IconOnLeft";
        VisualStateManager.GoToState(this, state, true);
    }

    // RnsControlTemplate holds PART_Root and the visual states; the children come from SegmentedItemTemplate.Build()
    // (content holder, icon box, presenters), plus the hover border and the selection pill the states animate. The
    // Pressed and Selected storyboards come from SegmentedItemVisualStates and SegmentedItemSelectedState.
    private void BuildParts(Grid root)
    {
        var scope = NameScope.GetNameScope(root);
        var built = (Panel)SegmentedItemTemplate.Build();
        var children = built.Children.ToList();

        var hover = new Border
        {
            Name = PART_Hover,
            Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
            RenderTransformOrigin = new Point(0.5, 0.5),
            RenderTransform = new CompositeTransform(),
        };
        hover.SetBinding(Border.CornerRadiusProperty, new Binding { Path = new PropertyPath(nameof(CornerRadius)), Source = this });
        if (SegmentedResources.Get("MarginConverter") is IValueConverter marginConverter)
        {
            hover.SetBinding(MarginProperty, new Binding { Source = this, Converter = marginConverter });
        }

        var pill = new Rectangle
        {
            Name = PART_Pill,
            Width = 4,
            Height = 3,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Bottom,
            Opacity = 0,
            RadiusX = 0.5,
            RadiusY = 1,
            RenderTransformOrigin = new Point(0.5, 0),
            RenderTransform = new CompositeTransform(),
            Fill = SegmentedResources.Get("SegmentedPillBackground") as Brush,
        };

        // The code-built presenters are not created by the template, so they get the item's values by binding; the
        // margins are those of the committed generator output of SegmentedItem.xaml.
        if (children.OfType<FrameworkElement>().FirstOrDefault(c => c.Name == "ContentHolder") is { } contentHolder)
        {
            contentHolder.Margin = new Thickness(11, 0, 11, 0);
        }

        if (Find(built, PART_ContentPresenter) is ContentPresenter contentPresenter)
        {
            contentPresenter.Margin = new Thickness(0, 5, 0, 6);
            Bind(contentPresenter, ContentPresenter.ContentProperty, nameof(Content));
            Bind(contentPresenter, ContentPresenter.ContentTemplateProperty, nameof(ContentTemplate));
            Bind(contentPresenter, ContentPresenter.ForegroundProperty, nameof(Foreground));
            Bind(contentPresenter, ContentPresenter.FontWeightProperty, nameof(FontWeight));
        }

        if (Find(built, PART_IconBox) is { } iconBox)
        {
            iconBox.Margin = new Thickness(0, 7, 0, 7);
        }

        if (Find(built, PART_IconPresenter) is ContentPresenter iconPresenter)
        {
            Bind(iconPresenter, ContentPresenter.ContentProperty, nameof(Icon));
            Bind(iconPresenter, ContentPresenter.ForegroundProperty, nameof(Foreground));
        }

        built.Children.Clear();
        root.Children.Add(hover);
        foreach (var child in children)
        {
            root.Children.Add(child);
        }
        root.Children.Add(pill);

        foreach (var element in new FrameworkElement[] { hover, pill }.Concat(children.OfType<FrameworkElement>()))
        {
            Register(scope, element);
        }

        foreach (var group in VisualStateManager.GetVisualStateGroups(root))
        {
            foreach (var state in group.States)
            {
                switch (state.Name)
                {
                    case "Pressed":
                        var pressed = SegmentedItemVisualStates.CreatePressedState(root.Resources);
                        var storyboard = pressed.Storyboard;
                        pressed.Storyboard = null;
                        state.Storyboard = storyboard;
                        break;
                    case "Selected":
                    case "PointerOverSelected":
                    case "PressedSelected":
                        SegmentedItemSelectedState.Apply(state, pill, root, Find(root, PART_ContentPresenter), Find(root, PART_IconPresenter));
                        break;
                    default:
                        continue;
                }

                // Animations that name their target find it through the template's name scope.
                if (scope is not null && state.Storyboard is { } sb)
                {
                    NameScope.SetNameScope(sb, scope);
                    foreach (var timeline in sb.Children)
                    {
                        NameScope.SetNameScope(timeline, scope);
                    }
                }
            }
        }
    }

    private void Bind(FrameworkElement target, DependencyProperty property, string path)
        => target.SetBinding(property, new Binding { Path = new PropertyPath(path), Source = this });

    private static void Register(Microsoft.UI.Xaml.Markup.INameScope? scope, FrameworkElement element)
    {
        if (scope is not null && !string.IsNullOrEmpty(element.Name))
        {
            scope.RegisterName(element.Name, element);
        }

        if (element is Panel panel)
        {
            foreach (var child in panel.Children.OfType<FrameworkElement>())
            {
                Register(scope, child);
            }
        }
        else if (element is Viewbox { Child: FrameworkElement viewboxChild })
        {
            Register(scope, viewboxChild);
        }
    }

    private static FrameworkElement? Find(FrameworkElement element, string name)
    {
        if (element.Name == name)
        {
            return element;
        }

        var children = element switch
        {
            Panel panel => panel.Children.OfType<FrameworkElement>(),
            Viewbox { Child: FrameworkElement child } => new[] { child },
            _ => Enumerable.Empty<FrameworkElement>(),
        };

        foreach (var child in children)
        {
            if (Find(child, name) is { } found)
            {
                return found;
            }
        }

        return null;
    }
}
