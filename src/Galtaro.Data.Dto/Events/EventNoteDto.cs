namespace Galtaro.Data.Dto.Events
{
    /// <summary>
    /// DTO for event notes management
    /// </summary>
    public sealed record EventNoteDto
    {
        /// <summary>
        /// An init-only record compares by value, and Notes cannot change once the object is built.
        /// </summary>
        public string? Notes { get; init; }
    }
}
