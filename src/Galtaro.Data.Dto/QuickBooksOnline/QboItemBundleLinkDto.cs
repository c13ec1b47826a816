/*
 * Record pairing a preflight item with a bundle id and name, plus suggested item and bundle names.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline
{
    public record QboItemBundleLinkDto(
        global::Galtaro.Data.Dto.QuickBooksOnline.QboPreflightItemDto Item,
        string BundleId,
        string BundleName,
        string SuggestedItemName,
        string SuggestedBundleName);
}
