/*
 * Holds the text and column widths for up to four cells of a search band, exposed as fixed
 * properties for binding. Callers fill cells with SetValue and size them with SetWidths, and any
 * cell not given a width collapses to zero.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Microsoft.UI.Xaml;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Keeps the public properties visible to reflection-based binding when members are trimmed.
/// </summary>
[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicProperties)]
public sealed class SearchBandValue
{
    // A band holds up to four child cells, each with its own value and width.
    public const int MaxFields = 4;

    private readonly string[] _values = new string[MaxFields];
    private readonly GridLength[] _widths = new GridLength[MaxFields];

    public SearchBandValue()
    {
        for (var i = 0; i < MaxFields; i++)
        {
            _values[i] = string.Empty;
            // Full weight by default: a single-child band lets its one
            // value span the band.
            _widths[i] = new GridLength(1, GridUnitType.Star);
        }
    }

    public string V0 => _values[0];
    public string V1 => _values[1];
    public string V2 => _values[2];
    public string V3 => _values[3];

    public GridLength W0 => _widths[0];
    public GridLength W1 => _widths[1];
    public GridLength W2 => _widths[2];
    public GridLength W3 => _widths[3];

    public void SetValue(int index, string value)
    {
        // An out-of-range index is silently ignored, and null is stored as an empty string.
        if (index < 0 || index >= MaxFields) return;
        _values[index] = value ?? string.Empty;
    }

    public void SetWidths(IReadOnlyList<GridLength> widths)
    {
        for (var i = 0; i < MaxFields; i++)
        {
            // For example, passing Star(2) and Star(1) splits cells 0 and 1 two to one and hides
            // cells 2 and 3; an empty list hides every cell.
            _widths[i] = i < widths.Count ? widths[i] : new GridLength(0);
        }
    }

    public static GridLength Star(double weight) => new(weight, GridUnitType.Star);

    /// <summary>
    /// A zero pixel width, the same value SetWidths gives to unlisted cells.
    /// </summary>
    public static GridLength Hidden => new(0);
}
