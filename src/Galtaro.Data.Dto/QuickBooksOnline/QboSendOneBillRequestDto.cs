/*
 * Request record pairing a company id with a single packing slip id.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboSendOneBillRequestDto(int CompanyId, int PackingSlipId);
