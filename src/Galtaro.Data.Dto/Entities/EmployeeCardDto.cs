/*
 * Immutable record naming an employee card, with optional parent name and map color text.
 */
namespace Galtaro.Data.Dto.Entities
{
    public sealed record EmployeeCardDto
    {
        #region Init Methods
        public int Id { get; init; }

        public string? Name { get; init; }

        public string? ParentName { get; init; }

        public string? MapColor { get; init; }
        #endregion
    }
}
