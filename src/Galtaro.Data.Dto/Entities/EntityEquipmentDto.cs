using System;
using System.Linq;
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Entities
{
    public class EntityEquipmentDto
    {
        /// <summary>
        /// from OrderItem
        /// </summary>
        public int OrderItemId { get; set; }

        /// <summary>
        /// from Equipment
        /// </summary>
        public int EntityId { get; set; }

        /// <summary>
        /// from Equipment
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// from Equipment
        /// </summary>
        public DateOnly? InstallDate { get; set; }

        /// <summary>
        /// from Equipment
        /// </summary>
        public string SKU { get; set; } = string.Empty;

        /// <summary>
        /// from Equipment
        /// </summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// from Order
        /// </summary>
        public int OrderId { get; set; }

        /// <summary>
        /// from Order
        /// </summary>
        public DateOnly? OrderDate { get; set; }

        /// <summary>
        /// from OrderItem
        /// </summary>
        public bool IsInactive { get; set; }

        /// <summary>
        /// Display-only values are kept out of JSON; "Installed:" pairs with StartDate only when
        /// InstallDate is set.
        /// </summary>
        [JsonIgnore]
        public string StartLabel => InstallDate != null ? "Installed:" : "Sold:";

        [JsonIgnore]
        public DateOnly? StartDate => InstallDate ?? OrderDate;

        [JsonIgnore]
        public string OrderText => OrderId > 0 ? $"Order {OrderId}" : string.Empty;

        /// <summary>
        /// "d" formats in the current culture's short date pattern.
        /// </summary>
        [JsonIgnore]
        public string OrderedText => OrderDate.HasValue ? "ordered " + OrderDate.Value.ToString("d") : string.Empty;

        /// <summary>
        /// Null for inactive equipment; otherwise the earliest date among active maintenances. The
        /// cast to nullable makes Min return null for a null, empty or all-inactive list instead of
        /// throwing.
        /// </summary>
        public DateOnly? NextServiceDate => !IsInactive
            ? Maintenances?.Where(m => !m.IsInactive).Select(m => (DateOnly?)m.NextServiceDate).Min()
            : null;

        public System.Collections.Generic.List<Galtaro.Data.Dto.Entities.EquipmentMaintenanceDto> Maintenances { get; set; } = new();
    }
}
