using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// How a person's name row lays out its columns across the available width.
/// Two name columns and the delete column are always shown; prefix, middle
/// initial, suffix, title and note are optional and drop away, in reverse
/// order of priority, as the width shrinks.
/// </summary>
internal static class PersonColumnLayout
{
    public const double PreWidth = 44d;
    public const double MiWidth = 32d;
    public const double SufWidth = 44d;
    public const double TitleWidth = 90d;
    public const double NoteWidth = 120d;

    private const double NameMinWidth = 90d;
    private const double DeleteWidth = 36d;
    private const double ColumnSpacing = 8d;
    private const int ColumnCount = 8;

    /// <summary>The width that is always taken: two name columns, the delete column and the spacing between all columns.</summary>
    private const double BaseWidth = NameMinWidth + NameMinWidth + DeleteWidth + (ColumnCount - 1) * ColumnSpacing;

    /// <summary>
    /// Chooses which columns to show for the given width. Optional columns drop
    /// and reappear as the window resizes.
    /// </summary>
    public static Columns For(double width)
    {
        // Unconstrained width - show every column.
        if (double.IsInfinity(width))
        {
            return new Columns(Pre: true, Mi: true, Suf: true, Title: true, Note: true);
        }

        // Claim optional columns in priority order from what is left past the
        // base width; each is only shown when the one before it is. Prefix and
        // suffix come as a pair.
        var remaining = width - BaseWidth;

        // Example: a width of 400 leaves 128. Middle initial takes 32, leaving 96. Prefix and
        // suffix take 88, leaving 8. Title needs 90 and drops, so note drops too.
        var mi = Take(ref remaining, MiWidth);
        var suf = mi && Take(ref remaining, PreWidth + SufWidth);
        var title = suf && Take(ref remaining, TitleWidth);
        var note = title && Take(ref remaining, NoteWidth);

        return new Columns(Pre: suf, Mi: mi, Suf: suf, Title: title, Note: note);
    }

    private static bool Take(ref double remaining, double width)
    {
        // A width below the base width leaves a negative remainder, so no optional column is
        // shown.
        if (remaining < width)
        {
            return false;
        }

        remaining -= width;
        return true;
    }

    /// <summary>
    /// The measure width a grid's columns actually apply against: the offered
    /// width less the grid's own padding and border. Applying column widths
    /// against the offered width overstates them by exactly that padding and
    /// makes the grid scroll sideways.
    /// </summary>
    public static double InnerWidth(double offered, Thickness padding, Thickness border)
        => offered - padding.Left - padding.Right - border.Left - border.Right;

    public static void SetColumn(ColumnDefinition col, FrameworkElement cell, bool show, double width)
    {
        // A hidden column is zero wide and its cell collapsed, so it takes no space apart from the
        // fixed spacing.
        var target = show ? width : 0;
        // Writes only on change, so calling this on every measure with the same result leaves the
        // grid untouched.
        if (col.Width.Value != target)
        {
            col.Width = new GridLength(target);
        }

        var vis = show ? Visibility.Visible : Visibility.Collapsed;
        if (cell.Visibility != vis)
        {
            cell.Visibility = vis;
        }
    }

    /// <summary>Which optional columns of a person's name row are shown.</summary>
    public readonly record struct Columns(bool Pre, bool Mi, bool Suf, bool Title, bool Note);
}
