namespace Galtaro.Data.Dto.Accounting
{
    /// <summary>Where the records shown in the company selector come from.</summary>
    public enum AccountingDirectorySourceEnum : byte
    {
        /// <summary>Saved by the live account picker against the connected accounting system.</summary>
        Live = 1,
        /// <summary>Copied from the configured sandbox company.</summary>
        Snapshot = 2,
        /// <summary>Seeded by the integration mock so rules can be tested without an accounting system.</summary>
        Mock = 3,
    }

    /// <summary>The kinds of list a mapping rule can be keyed on.</summary>
    public enum AccountingListKindEnum : byte
    {
        /// <summary>
        /// Stored as byte values; keep existing numbers stable when adding kinds.
        /// </summary>
        Item = 1,
        Customer = 2,
        Vendor = 3,
        TaxCode = 4,
        Account = 5,
        PaymentMethod = 6,
        Class = 7,
    }
}
