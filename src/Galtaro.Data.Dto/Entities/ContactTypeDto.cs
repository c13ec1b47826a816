/*
 * Mutable record describing a contact type with its medium's id and name, mapping id, display
 * format, sort order and a deleted flag.
 */
namespace Galtaro.Data.Dto.Entities
{
    public record ContactTypeDto : IHasIntId
    {

        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public string? Description { get; set; }

        public int ContactMediumId { get; set; }

        /// <summary>
        /// Defaults to empty rather than null when no medium name is set.
        /// </summary>
        public string ContactMediumName { get; set; } = string.Empty;

        public int ContactTypeMappingId { get; set; }

        public string? DisplayFormat { get; set; }

        public int SortOrder { get; set; }

        public bool IsDeleted { get; set; }

    }

}
