// Stands in for CommunityToolkit.WinUI.Controls.Primitives (not served here): SwitchPresenter, which shows the Content
// of the first Case whose Value matches its Value.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

namespace CommunityToolkit.WinUI.Controls;

[ContentProperty(Name = nameof(SwitchCases))]
public partial class SwitchPresenter : ContentPresenter
{
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
        nameof(Value), typeof(object), typeof(SwitchPresenter),
        new PropertyMetadata(null, (d, _) => ((SwitchPresenter)d).EvaluateCases()));

    public static readonly DependencyProperty SwitchCasesProperty = DependencyProperty.Register(
        nameof(SwitchCases), typeof(CaseCollection), typeof(SwitchPresenter), new PropertyMetadata(null));

    private Case? _currentCase;

    public SwitchPresenter()
    {
        SwitchCases = new CaseCollection();
        Loaded += (_, _) => EvaluateCases();
    }

    public object Value
    {
        get => GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public CaseCollection SwitchCases
    {
        get => (CaseCollection)GetValue(SwitchCasesProperty);
        set => SetValue(SwitchCasesProperty, value);
    }

    private void EvaluateCases()
    {
        var match = SwitchCases?.FirstOrDefault(c => Matches(Value, c.Value));
        if (match == _currentCase)
        {
            return;
        }

        _currentCase = match;
        Content = match?.Content;
    }

    // A case value written in markup may arrive as text ("True") while the bound value is typed (true).
    private static bool Matches(object? value, object? caseValue)
    {
        if (value is null || caseValue is null)
        {
            return value is null && caseValue is null;
        }

        if (value.Equals(caseValue))
        {
            return true;
        }

        return value.GetType() != caseValue.GetType()
            && string.Equals(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture),
                Convert.ToString(caseValue, System.Globalization.CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
    }
}
