/*
 * Three accounting enums: where integration work runs, which provider is used, and a record's sync
 * status. In the status enum, None and ConfirmedMatch are negative, so Ok is zero.
 */
namespace Galtaro.Data.Dto.Accounting.Enums;

public enum AccountingExecutionModelEnum : byte
{
    ServerSide = 1,
    ClientSide = 2,
}

public enum AccountingProviderTypeEnum : byte
{
    None = 0,
    QuickBooksOnline = 1,
    QuickBooksDesktop = 2,
    Sage = 3
}

public enum AccountingStatusEnum
{
    ConfirmedMatch = -2,
    None = -1,
    Ok = 0,
    Unapplied = 1,
    Pending = 2,
    Failed = 3,
    Ignored = 4
}
