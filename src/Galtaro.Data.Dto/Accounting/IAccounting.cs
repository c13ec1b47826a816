/*
 * A read-only view of a record's accounting send flag, status and external id.
 */
namespace Galtaro.Data.Dto.Accounting;

public interface IAccounting
{
    bool SendToAccounting { get; }
    int AccountingStatusId { get; }
    string? AccountingId { get; }
}
