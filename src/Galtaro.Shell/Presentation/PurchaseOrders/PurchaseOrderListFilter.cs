/*
 * Holds the purchase order list's filter values and turns them into chip captions, with each
 * caption computed from the current fields on every read.
 */
namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// The list screen's active filter — every field nullable/defaulted
/// so the empty value (<see cref="None"/>) means "all".
/// </summary>
public sealed record PurchaseOrderListFilter(
    DateOnly? From,
    DateOnly? To,
    int? TypeId,
    int? StatusId,
    bool IncludeClosed)
{
    /// <summary>
    /// "No filter chosen".
    /// </summary>
    public static PurchaseOrderListFilter None { get; } = new(
        From: null,
        To: null,
        TypeId: null,
        StatusId: null,
        IncludeClosed: false);

    /// <summary>
    /// Status ids 1–4 get fixed labels; null or any other id falls back to IncludeClosed, so None
    /// reads "Open only".
    /// </summary>
    public string StatusChipText =>
        StatusId switch
        {
            1 => "New",
            2 => "Submitted",
            3 => "Confirmed",
            4 => "Closed",
            _ => IncludeClosed ? "All statuses" : "Open only",
        };

    /// <summary>
    /// Null or any id other than 1 or 2 yields an empty caption.
    /// </summary>
    public string TypeChipText =>
        TypeId switch
        {
            1 => "Purchase",
            2 => "Exchange",
            _ => string.Empty,
        };

    /// <summary>
    /// Dates use the current culture's short "d" format; with neither bound set the caption is
    /// empty.
    /// </summary>
    public string DateChipText =>
        (From, To) switch
        {
            ({ } from, { } to) => $"{from:d} – {to:d}",
            ({ } from, null)   => $"From {from:d}",
            (null, { } to)     => $"Until {to:d}",
            _                  => string.Empty,
        };
}
