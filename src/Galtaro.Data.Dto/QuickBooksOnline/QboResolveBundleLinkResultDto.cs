/*
 * Immutable outcome for one product-company id: success flag, resulting accounting id and message.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline
{
    public record QboResolveBundleLinkResultDto(
        int ProductCompanyId,
        bool Success,
        string AccountingId,
        string Message);
}
