using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class OrderActionsCapabilityEditor
{
    /// <summary>
    /// One text box of a rule row (AddRuleRow): labelled, with a hint, and written back on every edit like the
    /// view's fields.
    /// </summary>
    private TextBox Cell(string text, string header, string placeholder)
    {
        var box = new TextBox
        {
            Text = text,
            Header = header,
            PlaceholderText = placeholder,
            Style = (Style)Application.Current.Resources["GaltaroFieldTextBoxStyle"],
        };
        box.TextChanged += Field_TextChanged;
        return box;
    }
}
