/*
 * Renders a TextBlock's text as runs and paints the first case-insensitive occurrence of a
 * comparison string with a brush. All three attached properties share one change callback, so
 * setting any of them rebuilds the inlines from the current values of all three. Because of this,
 * the order in which they are set does not matter.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Helpers;

public static class MatchHighlight
{
    #region Text Attached Property

    public static readonly DependencyProperty TextProperty =
        DependencyProperty.RegisterAttached(
            "Text", typeof(string), typeof(MatchHighlight),
            new PropertyMetadata(null, OnChanged));

    public static string GetText(DependencyObject obj)
        => (string)obj.GetValue(TextProperty);

    public static void SetText(DependencyObject obj, string value)
        => obj.SetValue(TextProperty, value);

    /// <summary>
    /// Values are read from the element rather than from e.NewValue so one handler serves all three
    /// properties; targets other than TextBlock are ignored.
    /// </summary>
    private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TextBlock tb) return;

        var text = GetText(tb);
        var compareWith = GetCompareWith(tb);
        var brush = GetMatchBrush(tb);

        // Clearing first makes each rebuild replace the earlier runs instead of appending, and
        // null or empty text leaves the block empty.
        tb.Inlines.Clear();

        if (string.IsNullOrEmpty(text))
            return;

        if (string.IsNullOrEmpty(compareWith) || brush is null)
        {
            tb.Inlines.Add(new Run { Text = text });
            return;
        }

        // Example: text "Dashboard" and compareWith "board" give idx 4, producing a plain "Dash"
        // and a brushed "board"; no trailing run is added because post equals the length 9.
        var idx = text.IndexOf(compareWith, StringComparison.OrdinalIgnoreCase);

        if (idx >= 0)
        {
            if (idx > 0)
                tb.Inlines.Add(new Run { Text = text[..idx] });

            tb.Inlines.Add(new Run { Text = text[idx..(idx + compareWith.Length)], Foreground = brush });

            var post = idx + compareWith.Length;
            if (post < text.Length)
                tb.Inlines.Add(new Run { Text = text[post..] });
        }
        else
        {
            // Reverse case: when the text lies inside the search string, such as text "Dash" with
            // compareWith "Dashboard", the whole text is brushed.
            idx = compareWith.IndexOf(text, StringComparison.OrdinalIgnoreCase);
            if (idx >= 0)
            {
                // The whole text is contained in the compare string:
                // paint the whole segment.
                tb.Inlines.Add(new Run { Text = text, Foreground = brush });
            }
            else
            {
                tb.Inlines.Add(new Run { Text = text });
            }
        }
    }

    #endregion

    #region CompareWith Attached Property

    public static readonly DependencyProperty CompareWithProperty =
        DependencyProperty.RegisterAttached(
            "CompareWith", typeof(string), typeof(MatchHighlight),
            new PropertyMetadata(null, OnChanged));

    public static string GetCompareWith(DependencyObject obj)
        => (string)obj.GetValue(CompareWithProperty);

    public static void SetCompareWith(DependencyObject obj, string value)
        => obj.SetValue(CompareWithProperty, value);

    #endregion

    #region MatchBrush Attached Property

    public static readonly DependencyProperty MatchBrushProperty =
        DependencyProperty.RegisterAttached(
            "MatchBrush", typeof(Brush), typeof(MatchHighlight),
            new PropertyMetadata(null, OnChanged));

    public static Brush GetMatchBrush(DependencyObject obj)
        => (Brush)obj.GetValue(MatchBrushProperty);

    public static void SetMatchBrush(DependencyObject obj, Brush value)
        => obj.SetValue(MatchBrushProperty, value);

    #endregion
}
