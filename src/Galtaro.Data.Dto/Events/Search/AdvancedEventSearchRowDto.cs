using System;
using System.Collections.Generic;
using Galtaro.Data.Dto.Entities.Search;

namespace Galtaro.Data.Dto.Events.Search;

/// <summary>
/// One event in the search results. The arrival entity and the customer context are flattened onto
/// it for the result card.
/// </summary>
public class AdvancedEventSearchRowDto
{
    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Non-nullable, unlike the times in NewEventDto, so every row carries both dates.
    /// </summary>
    public DateTime StartDate { get; set; }

    public DateTime EndDate { get; set; }

    /// <summary>
    /// These are ids only; look them up against the EventTypeDto and EventStatusDto rows by Id to
    /// show names.
    /// </summary>
    public int EventTypeId { get; set; }

    public int EventStatusId { get; set; }

    public bool IsComplete { get; set; }

    public string? Notes { get; set; }

    public string? InternalMemo { get; set; }

    public DateTime CreateTime { get; set; }

    public string? CreatedBy { get; set; }

    // The arrival ("new event") entity. The DTO name mirrors
    // entity_search_v1's shape - flat `Contact*` plus `Pets[]`, deliberately
    // not renamed to `Arrival*` - since the row feeds the same shared
    // `.ent-result-card` renderer as the entity-search and entity find-panel
    // surfaces (advanced-event-search.md Section 5.4). `Contact*` is always
    // the arrival entity, even when it resolved to a customer via
    // Events2Entities or to a patient via the patientNames-chip fallback
    // (PV0-004, Section 4.4); `CustomerEntityId`/`CustomerFileAs`/
    // `CustomerTagIds` below are the separately-projected customer context
    // used for the result card's customer summary, customer chips, customer
    // address and the details pane's "Customer" section.
    public string? ContactFirstName { get; set; }

    public string? ContactLastName { get; set; }

    // Matched read-only arrays, in lockstep with each other.
    public IReadOnlyList<DateOnly?> PaidDates { get; set; } = Array.Empty<DateOnly?>();

    /// <summary>
    /// Index i pairs with PaidDates[i], so keep both lists the same length; a paid date may be null
    /// while its amount is not.
    /// </summary>
    public IReadOnlyList<decimal> PaidAmounts { get; set; } = Array.Empty<decimal>();

    // Distinct patient `pet` names of the event's arrival entity, across
    // all statuses (Section 5.4 no-IsLost filter), whether from the
    // found-pet structure (Htl_criteria = 'found') or the pre-classification
    // patientNames chips (PV0-004, advanced-event-search.md Section 4.4);
    // empty when none.
    public IReadOnlyList<string> PetNames { get; set; } = Array.Empty<string>();

    // Customer context (see block comment above). Events with no customer
    // link but a qualifying chip-only patient are still returned, with
    // CustomerEntityId = 0, an empty address/tag list and a blank
    // CustomerFileAs - the result card's two-column area just renders
    // nothing for the customer column in that case.
    public int CustomerEntityId { get; set; }

    /// <summary>
    /// Nullable, unlike CustomerFileAs, which is blank rather than null when no customer is
    /// resolved.
    /// </summary>
    public string? CustomerTerritory { get; set; }

    public string? CustomerCounty { get; set; }

    public string CustomerFileAs { get; set; } = string.Empty;

    public IReadOnlyList<int> CustomerTagIds { get; set; } = Array.Empty<int>();

    // The customer's addresses (Section 4.5): one entry per
    // EntityAddresses row of the resolved customer - always present
    // (possibly empty) for a customer-lane row, and contributes distinct
    // AddressTypeId values to AdvancedEventSearchResultDto's
    // AddressTypeIdsPresent; empty for a chip-lane row (no customer resolved).
    public IReadOnlyList<AdvancedEntityAddressDto> CustomerAddresses { get; set; } = Array.Empty<AdvancedEntityAddressDto>();
}
