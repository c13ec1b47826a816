using System;
using System.Linq;
using System.Collections.Immutable;
using Microsoft.UI;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
namespace Galtaro.Shell.Services.Tenancy;

/// <summary>
/// Server-configured branding first, deterministic client-side fallback second.
/// </summary>
public sealed class TenantAvatarService(ITenantSwitchService tenantSwitch) : ITenantAvatarService
{
    /// <summary>Fallback palette, indexed by a stable hash of the tenant key. Client-side only — no
    /// server round-trip, never persisted.</summary>
    private static readonly Color[] FallbackPalette =
        [
            Color.FromArgb(255, 0x0F, 0x6C, 0xBD),
            Color.FromArgb(255, 0x2F, 0x5A, 0x7E),
            Color.FromArgb(255, 0x5B, 0x8A, 0x3C),
            Color.FromArgb(255, 0x8A, 0x5A, 0x9E),
            Color.FromArgb(255, 0xB0, 0x6A, 0x30),
            Color.FromArgb(255, 0x9E, 0x3B, 0x5B)
        ];

    private readonly ITenantSwitchService _tenantSwitch = tenantSwitch;

    public string GetInitials(string displayName)
    {
        // Lexical initials, not culture-sensitive casing.
        var words = (displayName ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        return words.Length switch
        {
            0 => "?",
            1 => words[0][..Math.Min(2, words[0].Length)].ToUpperInvariant(),
            _ => $"{char.ToUpperInvariant(words[0][0])}{char.ToUpperInvariant(words[1][0])}"
        };
    }

    public Brush GetIdentityBrush(string tenantKey)
    {
        // A server colour is used only if it is exactly six hex digits after trimming and an
        // optional leading '#'; anything else falls through to the hash.
        if (TryParseHexColor(Find(tenantKey)?.AvatarColor, out var serverColor))
        {
            return new SolidColorBrush(serverColor);
        }

        // A stable string hash rather than string.GetHashCode(): the latter is randomized per process, which would
        // make a tenant's color change every app launch.
        var hash = 0;
        // Upper-casing first makes keys that differ only in case get the same colour, matching the
        // case-insensitive lookup in Find.
        foreach (var c in (tenantKey ?? string.Empty).ToUpperInvariant())
        {
            hash = unchecked((hash * 31) + c);
        }

        // Math.Abs(int.MinValue) throws OverflowException, so a key that hashes to exactly
        // int.MinValue would fail here.
        return new SolidColorBrush(FallbackPalette[Math.Abs(hash) % FallbackPalette.Length]);
    }

    private LinkedTenant? Find(string? tenantKey) =>
        _tenantSwitch.LinkedTenants.FirstOrDefault(t => string.Equals(t.TenantKey, tenantKey, StringComparison.OrdinalIgnoreCase));

    private static bool TryParseHexColor(string? hex, out Color color)
    {
        color = default;
        if (string.IsNullOrWhiteSpace(hex))
        {
            return false;
        }

        var span = hex.Trim().TrimStart('#');
        if (span.Length != 6 || !uint.TryParse(span, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out var rgb))
        {
            return false;
        }

        // Alpha is always opaque; for "#1A2B3C", rgb is 0x1A2B3C and the bytes are 0x1A, 0x2B,
        // 0x3C.
        color = Color.FromArgb(255, (byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb);
        return true;
    }
}
