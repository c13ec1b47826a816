namespace Galtaro.Shell.Services.Payments;

/// <summary>Terminal outcome of a sale.</summary>
public enum CardPresentSaleStatus
{
    /// <summary>
    /// Approved and Declined are outcomes reported by the reader.
    /// </summary>
    Approved,
    Declined,
    /// <summary>The sale was cancelled.</summary>
    Cancelled,
    /// <summary>Reader or SDK error.</summary>
    Failed,
    /// <summary>The sale never started.</summary>
    NotStarted
}
