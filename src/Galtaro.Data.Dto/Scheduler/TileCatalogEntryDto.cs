namespace Galtaro.Data.Dto.Scheduler
{
    /// <summary>
    ///     One catalog entry the scheduler's per-event-type
    ///     <c>DefaultAdornments</c> editor uses to populate its picker.
    ///     Maps a registered slot/tile Key (e.g., <c>"petName"</c>,
    ///     <c>"event.bidAmount"</c>) to the human-readable Name displayed
    ///     in the UI. Empty Name = no friendly label; UI falls back to
    ///     the raw key.
    /// </summary>
    public class TileCatalogEntryDto
    {
        /// <summary>
        /// Both default to empty rather than null, so an unset Name already reads as the no-label
        /// case.
        /// </summary>
        public string Key { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;
    }
}
