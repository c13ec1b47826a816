namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// The record kinds a report can be keyed to (its "joint axes"), so a screen showing one such record can resolve
/// the report for it by key. The report editor offers these names for
/// <see cref="ReportMetadata.ReportKey"/>.
/// </summary>
public enum ReportKeyEnum
{
    Entity,
    Order,
    Event,
    PurchaseOrder,
}
