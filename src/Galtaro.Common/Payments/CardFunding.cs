namespace Galtaro.Common.Payments;

/// <summary>
/// Debit-vs-credit determination for the processor surcharge gate. Debit cards
/// have no "debit field" in the card number, so the decision rides on the
/// card's 8-digit Bank Identification Number (BIN); the resolved card type is
/// cached and looked up again while the cached type is 0 and the card has not
/// yet passed its expiration month.
///
/// The pure decisions (BIN extraction, re-lookup eligibility, the type rule)
/// live here shared/testable; the prefix lookup itself is a processor concern.
/// </summary>
public static class CardFunding
{
    /// <summary>The leading digits the Payment Card Industry Data Security Standard designates for the Bank Identification Number.</summary>
    public const int BinLength = 8;

    /// <summary>
    /// The card Bank Identification Number: the first <see cref="BinLength"/>
    /// digits of the primary account number, non-digits (spaces, separators)
    /// ignored. Null when the digits in hand ran out before <see cref="BinLength"/>.
    /// </summary>
    public static string? Bin(string? cardNumber)
    {
        if (string.IsNullOrEmpty(cardNumber))
        {
            return null;
        }

        // Fixed at BinLength chars; the loop returns once the buffer fills, so count never passes
        // its end.
        Span<char> digits = stackalloc char[BinLength];
        var count = 0;
        foreach (var ch in cardNumber)
        {
            if (!char.IsAsciiDigit(ch))
            {
                continue;
            }

            digits[count++] = ch;
            if (count == BinLength)
            {
                return new string(digits);
            }
        }

        // Fewer than BinLength digits, e.g. "4111 11" with six, yields null, not a shorter prefix.
        return null;
    }

    /// <summary>
    /// Whether the resolved card type must be (re-)established: no type is
    /// cached yet, or the cached type is 0 and the card has not yet passed the
    /// last day of its expiration month.
    /// </summary>
    public static bool NeedsLookup(int? storedCardType, DateOnly expirationDate, DateOnly today)
    {
        // Comparing to the month's last day keeps a card eligible through its whole expiration
        // month: expiring 2026-02 is still looked up on 2026-02-28 but not on 2026-03-01.
        return storedCardType == null || (storedCardType == 0 && LastDayOfMonth(expirationDate) >= today);
    }

    /// <summary>
    /// The processor-fee gate: the fee is allowed only for card type 1; any
    /// other type, or an undetermined one, takes no fee. Consumed by the
    /// payment calculator.
    /// </summary>
    public static bool AllowsFee(int? cardType)
    {
        // A null type fails this test, so an unresolved card never takes the fee.
        return cardType == 1;
    }

    /// <summary>The last day of the given month.</summary>
    private static DateOnly LastDayOfMonth(DateOnly date)
    {
        return new DateOnly(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
    }
}
