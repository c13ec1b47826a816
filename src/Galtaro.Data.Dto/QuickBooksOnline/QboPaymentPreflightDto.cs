/*
 * Bundles customer and payment rows into one immutable preflight result, in which each payment row
 * carries its own readiness flags and line list.
 */
using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboPaymentPreflightDto(IReadOnlyList<QboPaymentPreflightCustomerDto> Customers, IReadOnlyList<QboPaymentPreflightPaymentDto> Payments);

public record QboPaymentPreflightCustomerDto(int CustomerId, string Name, string AccountingId, bool NeedsCreate, bool NeedsUpdate);

/// <summary>
/// CcFee and CcFeeBooked are optional trailing parameters, so callers that omit them get zero and
/// false.
/// </summary>
public record QboPaymentPreflightPaymentDto(
    int PaymentId,
    string CustomerName,
    int CustomerId,
    DateTime PaymentDate,
    decimal Total,
    string PaymentMethodName,
    string AccountingId,
    int AccountingStatusId,
    string AccountingStatusMessage,
    bool CustomerReady,
    bool AllInvoicesReady,
    bool HasUnsentInvoices,
    IReadOnlyList<QboPaymentPreflightLineDto> Lines,
    decimal CcFee = 0,
    bool CcFeeBooked = false);
