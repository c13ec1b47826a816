using Galtaro.Components.Scheduler.Models;
using Windows.UI;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// Maps Galtaro scheduler DTOs to Uno Scheduler visual models.
/// </summary>
internal static class SchedulerModelMapper
{
    /// <summary>
    /// A whitespace-only Name also falls back to FileAs.
    /// </summary>
    public static ResourceModel ToResourceModel(ResourceDto r) => new()
    {
        Id = r.Id,
        // Prefer the explicit resource name, but fall back to the entity's
        // FileAs value when the resource name is blank.
        Name = string.IsNullOrWhiteSpace(r.Name) ? r.FileAs : r.Name,
        Color = ParseHex(r.Color),
        TimeZoneId = r.TimeZoneId,
    };

    /// <summary>
    /// Tag keeps the source DTO so the view can reach fields the model does not carry.
    /// </summary>
    public static AppointmentModel ToAppointmentModel(SchedulerAppointmentDto a) => new()
    {
        Id = a.Id,
        Subject = a.Subject,
        Description = a.Description,
        Start = a.StartTime,
        End = a.EndTime,
        IsAllDay = a.IsAllDay,
        ResourceIds = a.ResourceIds.Select(id => (object)id).ToList(),
        BarColor = ParseHex(a.BarColor),
        BackColor = ParseHex(a.BackColor),
        RecurrenceRule = a.RecurrenceRule,
        RecurrenceException = a.RecurrenceException,
        IsComplete = a.IsComplete,
        IsCancelled = a.IsCancelled,
        IsTentative = a.IsTentative,
        IsConfirmed = a.IsConfirmed,
        IsLocked = a.IsLocked,
        Memo = a.InternalMemo,
        // Appointment roles relate a participant (by entity name) to a
        // role name; roles without a participant are skipped.
        Details = [.. a.Roles
            .Where(r => !string.IsNullOrWhiteSpace(r.EntityName))
            .Select(r => new AppointmentDetail(r.RoleName, r.EntityName!))],
        // Decorations
        Adornments = [.. a.Adornments.Select(ToDecoration)],
        // Inline tiles, placed at the bottom of the bar.
        Tiles = [.. a.Tiles.Select(ToTileDecoration)],
        Tag = a,
    };

    /// <summary>
    /// Tiles are always placed at the bottom, whatever their data says.
    /// </summary>
    private static AppointmentDecoration ToTileDecoration(AppointmentTileData t) => new()
    {
        Text = t.Text,
        Image = t.ImageData,
        ForeColor = ParseColorName(t.ForegroundColor),
        Bold = t.Bold,
        FontSize = t.FontSize is > 0 ? t.FontSize.Value : 10,
        Position = DecorationPosition.Bottom,
    };

    /// <summary>
    /// Parses a small palette of named colors used by tile definitions.
    /// Names are case-insensitive; anything outside the palette is
    /// parsed as a hex string.
    /// </summary>
    private static Color? ParseColorName(string? name)
    {
        // Blank or missing tile colours give null rather than a palette entry.
        if (string.IsNullOrWhiteSpace(name)) return null;

        // Names are trimmed and lower-cased before matching, so " Grey " and "GRAY" give the same
        // colour; anything else goes to ParseHex untrimmed, so padded hex yields null.
        return name.Trim().ToLowerInvariant() switch
        {
            "red" => Color.FromArgb(0xFF, 0xC6, 0x28, 0x28),
            "green" => Color.FromArgb(0xFF, 0x2E, 0x7D, 0x32),
            "blue" => Color.FromArgb(0xFF, 0x15, 0x65, 0xC0),
            "black" => Color.FromArgb(0xFF, 0x2B, 0x2B, 0x2B),
            "white" => Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF),
            "gray" or "grey" => Color.FromArgb(0xFF, 0x75, 0x75, 0x75),
            _ => ParseHex(name),
        };
    }

    private static AppointmentDecoration ToDecoration(AppointmentAdornmentDto a) => new()
    {
        Text = a.Text,
        Image = a.ImageData,
        Position = ToPosition(a.Location),
        Alignment = ToAlignment(a.Alignment),
        OffsetX = a.Xoffset,
        OffsetY = a.Yoffset,
        BackColor = FromArgb(a.BackColor),
        ForeColor = FromArgb(a.ForeColor),
    };

    /// <summary>
    /// Only "C" and "R" are recognised, case-insensitively; null, empty or any other code lands on
    /// Left.
    /// </summary>
    private static DecorationPosition ToPosition(string? location) => location?.ToUpperInvariant() switch
    {
        "C" => DecorationPosition.FloatCenter,
        "R" => DecorationPosition.Right,
        _ => DecorationPosition.Left,
    };

    /// <summary>
    /// As with positions, anything other than "M" or "F" falls back to Near.
    /// </summary>
    private static DecorationAlignment ToAlignment(string? alignment) => alignment?.ToUpperInvariant() switch
    {
        "M" => DecorationAlignment.Middle,
        "F" => DecorationAlignment.Far,
        _ => DecorationAlignment.Near,
    };

    // Unpacks a packed ARGB int into a Windows.UI.Color; zero means no color.
    private static Color? FromArgb(int argb) => argb == 0
        ? null
        : Color.FromArgb(
            (byte)((argb >> 24) & 0xFF),
            (byte)((argb >> 16) & 0xFF),
            (byte)((argb >> 8) & 0xFF),
            (byte)(argb & 0xFF));

    /// <summary>
    /// Parses a hex color string (with or without # prefix, 6-char only) into a Color.
    /// Returns null if the string is empty or not a valid 6-character hex value.
    /// </summary>
    public static Color? ParseHex(string? hex)
    {
        if (string.IsNullOrWhiteSpace(hex)) return null;
        // TrimStart removes every leading '#', so "##1565C0" still parses; surrounding whitespace
        // is not trimmed and makes the length check or the byte parse fail.
        hex = hex.TrimStart('#');
        // Exactly six hex digits after stripping '#' are accepted, so "#ABC" or an eight-digit
        // "#80FF0000" gives null; any alpha in the text is never read and the result is always
        // opaque.
        if (hex.Length != 6) return null;
        try
        {
            var r = Convert.ToByte(hex[..2], 16);
            var g = Convert.ToByte(hex.Substring(2, 2), 16);
            var b = Convert.ToByte(hex.Substring(4, 2), 16);
            return Color.FromArgb(0xFF, r, g, b);
        }
        catch (FormatException)
        {
            // A non-hex pair such as "GG" makes Convert.ToByte throw FormatException; the caller
            // gets null and the model shows no colour.
            return null;
        }
    }
}
