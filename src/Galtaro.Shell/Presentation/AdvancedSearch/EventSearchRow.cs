using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Events.Search;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Flat server-true projection of <see cref="AdvancedEventSearchRowDto"/>
/// for the events search result grid. The event-side data (customer-owner,
/// name, type, status, start date, end date, notes, paid dates and amounts)
/// is preserved from the DTO; this class adds banded-address presentation
/// derived at load-time.
///
/// Column modeling:
///   Customer, Territory, County → row-owner identity columns.
///   StartDate, EndDate          → general date/time text.
///   Complete                    → ✓ glyph when complete.
///   DatePaid / Paid             → first paid date / amount; the *Display
///                                 variants list every entry.
///   Band0..Band5                → up to 6 local singular-address-type groups,
///                                 each with street/city/state/postal bands.
/// </summary>
[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicProperties)]
public sealed class EventSearchRow
{
    /// <summary>Number of local address slots.</summary>
    public const int AddressSlotCount = 6;

    /// <summary>
    /// Six holders always exist, so Band0..Band5 bindings never see null.
    /// </summary>
    private readonly SearchBandValue[] _addressBands = new SearchBandValue[AddressSlotCount];

    public AdvancedEventSearchRowDto Source { get; private init; } = new();

    public string EventType { get; private set; } = string.Empty;
    public string EventStatus { get; private set; } = string.Empty;

    public EventSearchRow()
    {
        for (var i = 0; i < AddressSlotCount; i++) _addressBands[i] = new SearchBandValue();
    }

    public string Memo => Source.InternalMemo ?? string.Empty;

    /// <summary>
    /// A default CreateTime means unset, so it shows as empty text rather than the minimum date.
    /// </summary>
    public string Created => Source.CreateTime == default ? string.Empty : Source.CreateTime.ToString("d", CultureInfo.CurrentCulture);

    /// <summary>
    /// Null for an unset time keeps unset rows apart when the grid sorts by this value.
    /// </summary>
    public DateTime? CreatedValue => Source.CreateTime == default ? null : Source.CreateTime;

    public string CreatedBy => Source.CreatedBy ?? string.Empty;

    public string FirstName => Source.ContactFirstName ?? string.Empty;

    public string LastName => Source.ContactLastName ?? string.Empty;

    /// <summary>
    /// Blank pet names are skipped, so the list may have fewer lines than PetNames.
    /// </summary>
    public string PetsDisplay => JoinLines(Source.PetNames);

    // The first non-blank pet name.
    public string Pets => Source.PetNames.FirstOrDefault(n => !string.IsNullOrWhiteSpace(n)) ?? string.Empty;

    public string DatePaidDisplay
    {
        get
        {
            // A null paid date still gives a line, empty, so dates stay aligned with PaidAmounts
            // by position.
            if (Source.PaidDates.Count > 0) return string.Join(Environment.NewLine, Source.PaidDates.Select(d => d?.ToString("d", CultureInfo.CurrentCulture) ?? string.Empty));
            return string.Empty;
        }
    }

    public string DatePaid
    {
        get
        {
            // Only the first entry is shown; a null first date gives empty text even if later
            // dates exist.
            if (Source.PaidDates.Count > 0) return Source.PaidDates[0]?.ToString("d", CultureInfo.CurrentCulture) ?? string.Empty;
            return string.Empty;
        }
    }

    public string PaidDisplay
    {
        get
        {
            // Amounts use the current culture's currency with two decimals.
            if (Source.PaidAmounts.Count > 0) return string.Join(Environment.NewLine, Source.PaidAmounts.Select(Money));
            return string.Empty;
        }
    }

    public string Paid
    {
        get
        {
            if (Source.PaidAmounts.Count > 0) return Money(Source.PaidAmounts[0]);
            return string.Empty;
        }
    }

    public SearchBandValue Band0 => _addressBands[0];

    public SearchBandValue Band1 => _addressBands[1];

    public SearchBandValue Band2 => _addressBands[2];

    public SearchBandValue Band3 => _addressBands[3];

    public SearchBandValue Band4 => _addressBands[4];

    public SearchBandValue Band5 => _addressBands[5];

    public int EntityId => Source.CustomerEntityId;

    public string Customer => Source.CustomerFileAs;

    public string Territory => Source.CustomerTerritory ?? string.Empty;

    public string County => Source.CustomerCounty ?? string.Empty;

    public string Name => Source.Name;

    public string StartDate => Source.StartDate.ToString("g", CultureInfo.CurrentCulture);
    public DateTime StartDateValue => Source.StartDate;

    public string EndDate => Source.EndDate.ToString("g", CultureInfo.CurrentCulture);
    public DateTime EndDateValue => Source.EndDate;

    /// <summary>Duration text computed from the row's start/end: a
    /// midnight-to-midnight range reads "All day" (or "N days" when longer
    /// than one day); otherwise the minutes form ("45m", "8h", "1d",
    /// "1d 2h", "1h 30m"), empty when end precedes start.</summary>
    public string Duration => FormatDuration(Source.StartDate, Source.EndDate);

    // Whole minutes between start and end.
    public int DurationValue => (int)Math.Floor((Source.EndDate - Source.StartDate).TotalMinutes);

    private static string FormatDuration(DateTime start, DateTime end)
    {
        // End before start has no duration text.
        if (end < start) return string.Empty;
        // Both times at midnight count as a whole-day range: a 1-day span or a zero-length span
        // reads "All day", 3 days reads "3 days".
        if (start.TimeOfDay == TimeSpan.Zero && end.TimeOfDay == TimeSpan.Zero)
        {
            var days = (end.Date - start.Date).Days;
            return days > 1 ? $"{days} days" : "All day";
        }
        // Flooring drops seconds, so a 59.5-minute span reads "59m".
        var totalMinutes = (int)Math.Floor((end - start).TotalMinutes);
        if (totalMinutes < 60) return $"{totalMinutes}m";
        // 1560 minutes gives 1 day, 2 hours, 0 minutes and reads "1d 2h"; minutes are not shown
        // once a day is reached.
        var d = totalMinutes / 1440;
        var h = (totalMinutes % 1440) / 60;
        var m = totalMinutes % 60;
        if (d > 0) return h > 0 ? $"{d}d {h}h" : $"{d}d";
        // 90 minutes reads "1h 30m"; 480 reads "8h".
        return m > 0 ? $"{h}h {m}m" : $"{h}h";
    }

    // Check mark when the event is complete.
    public string Complete => Source.IsComplete ? "✓" : string.Empty;

    public string Notes => Source.Notes ?? string.Empty;

    /// <summary>Convenience factory used by call sites that don't yet
    /// thread address slot data — produces an event row with every
    /// band empty.</summary>
    public static EventSearchRow From(AdvancedEventSearchRowDto dto, Func<string, int, string> resolveName)
        => From(dto, Array.Empty<int>(), Array.Empty<GridLength>(), resolveName);

    public static EventSearchRow From(
        AdvancedEventSearchRowDto dto,
        IReadOnlyList<int> addressSlots,
        IReadOnlyList<GridLength> bandWidths,
        Func<string, int, string> resolveName)
    {
        // Type and status are resolved once at load and stored, not looked up on each binding.
        var row = new EventSearchRow
        {
            Source = dto,
            EventType = resolveName("EventTypeDto", dto.EventTypeId),
            EventStatus = resolveName("EventStatusDto", dto.EventStatusId),
        };
        // Slots beyond six are ignored; unused slots keep empty bands.
        for (var s = 0; s < addressSlots.Count && s < AddressSlotCount; s++)
        {
            var typeId = addressSlots[s];
            // Only the customer's addresses of the slot's type are used, stacked one per line.
            var customerAddresses = dto.CustomerAddresses.Where(a => a.AddressTypeId == typeId).ToList();
            var band = row._addressBands[s];
            band.SetValue(0, JoinLines(customerAddresses.Select(AddressFormat.Street)));
            band.SetValue(1, JoinLines(customerAddresses.Select(a => a.City?.Trim() ?? string.Empty)));
            band.SetValue(2, JoinLines(customerAddresses.Select(a => a.State?.Trim() ?? string.Empty)));
            band.SetValue(3, JoinLines(customerAddresses.Select(AddressFormat.PostalCode)));
            // Widths are set only on populated slots.
            band.SetWidths(bandWidths);
        }
        return row;
    }

    private static string JoinLines(IEnumerable<string> values)
    {
        // Blank parts are dropped, so lines in different bands need not belong to the same
        // address.
        var nonEmpty = values.Where(v => !string.IsNullOrWhiteSpace(v)).ToList();
        return nonEmpty.Count == 0 ? string.Empty : string.Join(Environment.NewLine, nonEmpty);
    }

    private static string FormatDate(DateOnly? d) => d.HasValue ? d.Value.ToString("d", CultureInfo.CurrentCulture) : string.Empty;
    private static DateTime? ToDateTime(DateOnly? d) => d.HasValue ? d.Value.ToDateTime(TimeOnly.MinValue) : null;
    private static string Money(decimal v) => v.ToString("C2", CultureInfo.CurrentCulture);

    /// <summary>All values joined one per line, paired with the first
    /// value; both empty when there are none.</summary>
    private static (string joined, string first) Join(IReadOnlyList<string> values)
        => values.Count == 0 ? (string.Empty, string.Empty)
            : (string.Join(Environment.NewLine, values), values[0]);

    public string EntityJumpText => Customer;
}
