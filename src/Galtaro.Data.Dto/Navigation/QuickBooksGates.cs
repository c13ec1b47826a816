/*
 * Registers gates for the accounting controls: the shared accounting key lists both QuickBooks
 * capabilities, and each product's own keys list one.
 */
namespace Galtaro.Data.Dto.Navigation
{
    using Galtaro.Data.Dto.Tenants.Enums;

    public static class QuickBooksGates
    {
        public static void Register(INavigationGateRegistry r)
        {
            // On NavigationGateRegistry a second Register call throws, since these keys are
            // already taken.
            r.Gate(new[] { "accounting" }, anyCapability: new[] { CapabilityEnum.QuickBooksOnline, CapabilityEnum.QuickBooks });
            r.Gate(new[] { "quickBooksOnline", "quickBooksOnline.connection", "quickBooksOnline.bills", "quickBooksOnline.invoices", "quickBooksOnline.payments", "quickBooksOnline.cleanup" }, capability: CapabilityEnum.QuickBooksOnline);
            r.Gate(new[] { "quickBooksDesktop" }, capability: CapabilityEnum.QuickBooks);
        }
    }
}
