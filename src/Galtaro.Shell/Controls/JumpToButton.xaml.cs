using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Controls;

/// <summary>
/// A small arrow link that navigates to an entity, or to an order within it when <see cref="OrderId"/> is set.
///
/// When <see cref="EntityId"/> isn't set, the nearest ancestor whose DataContext implements
/// <see cref="IEntityJumpContext"/> with a positive id determines the target.
/// </summary>
public sealed partial class JumpToButton : UserControl
{
    public static readonly DependencyProperty EntityIdProperty = DependencyProperty.Register(
        nameof(EntityId), typeof(int), typeof(JumpToButton), new PropertyMetadata(0));

    public static readonly DependencyProperty OrderIdProperty = DependencyProperty.Register(
        nameof(OrderId), typeof(int), typeof(JumpToButton), new PropertyMetadata(0));

    public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register(
        nameof(Caption), typeof(string), typeof(JumpToButton),
        new PropertyMetadata("Open", (d, _) => ((JumpToButton)d).ApplyCaption()));

    public static readonly DependencyProperty IconSizeProperty = DependencyProperty.Register(
        nameof(IconSize), typeof(double), typeof(JumpToButton),
        new PropertyMetadata(14.0, (d, _) => ((JumpToButton)d).ApplyIconSize()));

    public JumpToButton()
    {
        InitializeComponent();
        // Applied once here because property-changed callbacks never fire for default values, so
        // the default caption and size would otherwise not reach the tooltip and icon.
        ApplyCaption();
        ApplyIconSize();
    }

    /// <summary>Entity to navigate to when activated; when &lt;= 0, the nearest ancestor's
    /// <see cref="IEntityJumpContext"/> supplies it.</summary>
    public int EntityId
    {
        get => (int)GetValue(EntityIdProperty);
        set => SetValue(EntityIdProperty, value);
    }

    /// <summary>Order to select within the entity. Zero = navigate to the entity only.</summary>
    public int OrderId
    {
        get => (int)GetValue(OrderIdProperty);
        set => SetValue(OrderIdProperty, value);
    }

    /// <summary>Tooltip text of the link.</summary>
    public string Caption
    {
        get => (string)GetValue(CaptionProperty);
        set => SetValue(CaptionProperty, value);
    }

    /// <summary>Font size of the icon. Defaults to 14.</summary>
    public double IconSize
    {
        get => (double)GetValue(IconSizeProperty);
        set => SetValue(IconSizeProperty, value);
    }

    private void ApplyCaption() => ToolTipService.SetToolTip(RootLink, Caption);
    private void ApplyIconSize() => Icon.FontSize = IconSize;

    private void Jump_Click(object sender, RoutedEventArgs e)
    {
        var entityId = EntityId;
        // An explicit positive EntityId wins; only zero or negative falls back to the visual tree.
        if (entityId <= 0) entityId = FindAncestorEntityId();
        // No target found means the click does nothing.
        if (entityId <= 0) return;
        // A missing service is tolerated through the null-conditional calls below, so the click is
        // silently ignored.
        var current = ServiceLocator.GetService<ICurrentEntityService>();
        // OrderId above zero selects that order inside the entity; otherwise only the entity
        // opens.
        if (OrderId > 0)
            current?.RequestGoToOrder(entityId, OrderId);
        else
            current?.RequestGoToEntity(entityId);
    }

    private int FindAncestorEntityId()
    {
        // Walks from this control upward, so the nearest DataContext with a positive JumpEntityId
        // wins over outer ones.
        for (DependencyObject? node = this; node is not null; node = VisualTreeHelper.GetParent(node))
        {
            if (node is FrameworkElement fe && fe.DataContext is IEntityJumpContext ctx &&
                ctx.JumpEntityId > 0)
                return ctx.JumpEntityId;
        }

        return 0;
    }
}
