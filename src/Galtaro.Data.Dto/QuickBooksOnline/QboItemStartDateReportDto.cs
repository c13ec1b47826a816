using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline {
    /// <summary>
    /// One company-owned QuickBooks item investigated by the start-date repair tool.
    /// </summary>
    public record QboItemStartDateRowDto(
        int ProductCompanyId,
        int ProductId,
        string ProductName,
        string? QboItemId,
        string? QboItemName,
        DateOnly? CurrentStartDate,
        DateOnly? RequiredStartDate,
        int BlockedOrderCount,
        QboItemStartDateOutcome Outcome,
        string Message
    );

    /// <summary>
    /// Summary of the start-date repair workflow.
    /// </summary>
    public record QboItemStartDateReportDto(
        int Examined,
        int NeedingRepair,
        int Repaired,
        int Rejected,
        IReadOnlyList<QboItemStartDateRowDto> Rows
    );
}
