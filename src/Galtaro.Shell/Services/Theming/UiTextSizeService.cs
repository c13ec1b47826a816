/*
 * Turns a UiTextSize choice into a scale factor and rewrites each fixed font-size token in
 * Application.Current.Resources, and in every merged dictionary that already defines it, with the
 * rounded scaled size. ApplySaved loads the stored choice (Medium when none is stored) and
 * SetAsync persists a new choice before applying it, both ending in the same static Apply.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Galtaro.Shell.Services.LocalStorage;

namespace Galtaro.Shell.Services.Theming;

public sealed class UiTextSizeService : IUiTextSizeService
{
    // Curated font-size base tokens (dp).
    private static readonly (string Key, double Base)[] _tokens =
    {
        ("GaltaroFontSizeDialogTitle", 20),
        ("GaltaroFontSizeHeader",      16),
        ("GaltaroFontSizeTitle",       14),
        ("GaltaroFontSizeBody",        12),
        ("GaltaroFontSizeSupporting",  12),
        ("GaltaroFontSizeSubtle",      11),
        ("GaltaroFontSizeCaption",     11),
        ("GaltaroFontSizeChip",        11),
        ("GaltaroFontSizeListHeader",  11),
    };

    private readonly IUiPreferenceService _prefs;

    public UiTextSize Current { get; private set; } = UiTextSize.Medium;

    public UiTextSizeService(IUiPreferenceService prefs)
    {
        _prefs = prefs;
    }

    public void ApplySaved()
    {
        var saved = _prefs.GetUiTextSizeAsync().GetAwaiter().GetResult();
        Current = saved ?? UiTextSize.Medium;
        Apply(Current);
    }

    public async Task SetAsync(UiTextSize size, CancellationToken ct = default)
    {
        Current = size;
        await _prefs.SetUiTextSizeAsync(size, ct);
        Apply(size);
    }

    private static void Apply(UiTextSize size)
    {
        // Any value other than Small, Large or ExtraLarge, including an undefined one, scales by
        // 1.00.
        double factor = size switch
        {
            UiTextSize.Small       => 0.85,
            UiTextSize.Large       => 1.20,
            UiTextSize.ExtraLarge  => 1.40,
            _                      => 1.00, // Medium — pure baseline, no scaling
        };

        // Write the scaled values into the app-level dictionary and into any merged
        // dictionary that already defines the same key.
        var dict = Application.Current.Resources;
        foreach (var (key, val) in _tokens)
        {
            // Rounded to whole units: Header 16 at Large is 19.2, stored as 19; Subtle 11 at Small
            // is 9.35, stored as 9.
            double scaled = Math.Round(val * factor);
            // The indexer adds the key at app level when it is absent and overwrites it when
            // present.
            dict[key] = scaled;
            SetInMergedDictionaries(dict, key, scaled);
        }
    }

    private static void SetInMergedDictionaries(ResourceDictionary dict, string key, double val)
    {
        foreach (var merged in dict.MergedDictionaries)
        {
            if (merged.ContainsKey(key))
                merged[key] = val;

            // Recurses into every nested merged dictionary whether or not this level had the key,
            // so deeply nested definitions are reached too.
            SetInMergedDictionaries(merged, key, val);
        }
    }
}
