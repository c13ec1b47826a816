/*
 * Declares a bindable XAML object that holds a string header and arbitrary content, both stored as
 * dependency properties so they can be data-bound, with Content set directly by a child element in
 * markup.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;

namespace Galtaro.Shell.Controls;

[ContentProperty(Name = "Content")]
[Bindable]
public sealed partial class SectionCardTab : DependencyObject
{
    /// <summary>
    /// Header defaults to null until assigned.
    /// </summary>
    public static readonly DependencyProperty HeaderProperty =
        DependencyProperty.Register("Header", typeof(string), typeof(SectionCardTab),
            new PropertyMetadata(null));


    public string Header
    {
        get => (string)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }
    /// <summary>
    /// Content is registered as object, so any element or value can be placed in it.
    /// </summary>
    public static readonly DependencyProperty ContentProperty =
        DependencyProperty.Register("Content", typeof(object), typeof(SectionCardTab),
            new PropertyMetadata(null));

    public object Content
    {
        get => GetValue(ContentProperty);
        set => SetValue(ContentProperty, value);
    }
}
