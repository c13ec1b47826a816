/*
 * Positional records that only carry import-analysis results, with init-only properties and
 * value-based equality, so two instances with equal fields compare equal.
 */
using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;


/// <summary>
/// EntityId is nullable, so a row may carry no id at all; Amount uses decimal for exact arithmetic.
/// </summary>
public record class QboImportUnappliedDto(string QboPaymentId, string TxnDate, string QboCustomerId,
  string CustomerName, int? EntityId, decimal Amount, string Reason);


public record class QboImportMappingDto(string QboId, string QboName, int GaltaroId, string GaltaroName,
  int Uses, bool Fallback);


public record class QboImportMatchDto(string QboId, string QboName, int GaltaroId, string GaltaroName,
  bool ClearlySame, string Reason);


public record class QboInvoiceSequenceBreakDto(DateTime OnUtc, int HighestIdBefore, int HighestIdOnDay,
  int OrdersSentBefore);


/// <summary>
/// Equality on Breaks compares the list reference, not its elements; both sent timestamps may be
/// null.
/// </summary>
public record class QboInvoiceSequenceReportDto(int CompanyId, int LinkedOrders, int NonNumericIds,
  DateTime? FirstSentUtc, DateTime? LastSentUtc, IReadOnlyList<QboInvoiceSequenceBreakDto> Breaks,
  int SuspectOrders, string Summary);
