using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Models.Entity;

/// <summary>
/// One row of the Payment Accounts card: the stored account, whether it is the row being updated,
/// and its expiration as the row shows it.
/// </summary>
public sealed partial record CustomerPaymentAccountVM(CustomerPaymentAccountDto Dto, bool IsUpdating)
{
    public int Id => Dto.Id;

    /// <summary>"MM/YYYY", or empty for an account without an expiration.</summary>
    public string ExpirationMonthYear => Dto.ExpirationDate == default
        ? string.Empty
        : $"{Dto.ExpirationDate.Month:00}/{Dto.ExpirationDate.Year:0000}";

    /// <summary>True once the account's expiration month has passed (a card is good through its month).</summary>
    public bool IsExpired => Dto.ExpirationDate != default
        && (Dto.ExpirationDate.Year * 12 + Dto.ExpirationDate.Month) < (DateTime.Today.Year * 12 + DateTime.Today.Month);
}
