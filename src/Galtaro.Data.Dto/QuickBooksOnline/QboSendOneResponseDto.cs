/*
 * Result record with the same three fields as the resolve result, plus AlreadySent, which defaults
 * to false when omitted.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboSendOneResponseDto(bool Success, string AccountingId, string ErrorMessage, bool AlreadySent = false);
