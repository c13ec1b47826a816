/*
 * Holds entity search options: optional company, type, tag and group id filters, an inactive
 * toggle, and flags for which fields a query matches.
 */
namespace Galtaro.Shell.Presentation.Entity
{
    public record EntitySearchConfig(
        int? CompanyId,
        int? EntityTypeId,
        int? EntityTagId,
        int? EntityGroupId,
        bool IncludeInactive,
        bool SearchById,
        bool SearchByName,
        bool SearchByContact,
        bool SearchByAddress)
    {
        /// <summary>
        /// Leaves every id filter null and IncludeInactive false; the same instance is returned on
        /// every access.
        /// </summary>
        public static EntitySearchConfig Default { get; } = new EntitySearchConfig(
            default, default, default, default,
            default, default, true, default, default  // searchByName only by default
        );
    }
}
