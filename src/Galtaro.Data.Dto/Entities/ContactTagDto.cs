/*
 * Immutable record for a contact tag's name, optional description and symbol, and optional colors.
 */
namespace Galtaro.Data.Dto.Entities
{
    public record ContactTagDto
    {

        public int Id { get; init; }

        public string Name { get; init; } = string.Empty;

        public string? Description { get; init; }

        public string? Symbol { get; init; }

        /// <summary>
        /// Colors are nullable ints, so any color may be left unset.
        /// </summary>
        public int? BackgroundColor { get; init; }

        public int? BorderColor { get; init; }

        public int? TextColor { get; init; }

        public int Flavor { get; init; }

    }

}
