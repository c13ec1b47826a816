namespace Galtaro.Data.Dto.Orders
{
    /// <summary>
    /// Only EntityId and CompanyId are always meaningful; each nullable field left null defers to
    /// the create proc's default.
    /// </summary>
    public class NewOrderRequestDto
    {
        public int EntityId { get; set; }
        public int CompanyId { get; set; }

        /// <summary>OrderTypeId to apply. Null lets the create proc use its default.</summary>
        public int? OrderTypeId { get; set; }

        /// <summary>Event id when the create originates from an install-event picker. Optional.</summary>
        public int? EventId { get; set; }

        /// <summary>Optional override date; null lets the create proc use its own default.</summary>
        public DateOnly? OrderDate { get; set; }

        /// <summary>
        /// Optional entity id of a resource to auto-assign as the order's install
        /// resource during order-create. Selections of an actual installer go through
        /// this path so the existing flipOrder machinery handles Draft→Assigned etc.,
        /// rather than posting a duplicate sp_Assign call.
        /// </summary>
        public int? SelectedResourceEntityId { get; set; }
    }
}
