namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// Adornment layer for one appointment - the calendar's rule-based tiles
/// resolved against the entities the appointment touches. A field is null
/// when no enabled tile supplied it; the screen falls back to its own defaults.
/// </summary>
public class AppointmentTileData
{
    public int EventId { get; set; }
    public string? Text { get; set; }
    public byte[]? ImageData { get; set; }
    public string? ForegroundColor { get; set; }
    /// <summary>
    /// Bold is not nullable, so false cannot signal "no tile supplied it" the way null does for the
    /// other fields.
    /// </summary>
    public bool Bold { get; set; }
    public double? FontSize { get; set; }
    /// <summary>
    /// The key of the tile that supplied this contribution.
    /// </summary>
    public string? SourceKey { get; set; }
}
