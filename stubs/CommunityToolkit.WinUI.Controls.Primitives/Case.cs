// Stands in for CommunityToolkit.WinUI.Controls.Primitives (not served here): Case, one choice of a SwitchPresenter —
// the Content shown while the presenter's Value matches this Value.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;

namespace CommunityToolkit.WinUI.Controls;

[ContentProperty(Name = nameof(Content))]
public partial class Case : DependencyObject
{
    public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
        nameof(Content), typeof(object), typeof(Case), new PropertyMetadata(null));

    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
        nameof(Value), typeof(object), typeof(Case), new PropertyMetadata(null));

    public object Content
    {
        get => GetValue(ContentProperty);
        set => SetValue(ContentProperty, value);
    }

    public object Value
    {
        get => GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }
}

public partial class CaseCollection : DependencyObjectCollection<Case>
{
}
