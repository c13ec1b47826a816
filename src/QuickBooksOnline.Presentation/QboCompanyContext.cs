/*
 * Tracks which company is active and its capabilities, and tells listeners through two events;
 * switching company drops the capabilities until SetCapabilities supplies new ones.
 */
using QuickBooksOnline.Presentation;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation;

public sealed class QboCompanyContext : IQboCompanyContext
{
    public int? ActiveCompanyId { get; private set; }
    public QboCompanyCapabilitiesDto? Capabilities { get; private set; }
    public bool CapabilitiesLoaded { get; private set; }

    public event EventHandler? Changed;
    public event EventHandler? CapabilitiesChanged;

    public void SetActiveCompany(int? companyId)
    {
        // Selecting the same id again, including null twice, returns before any state change or
        // event.
        if (ActiveCompanyId == companyId)
            return;

        ActiveCompanyId = companyId;
        Capabilities = null;
        CapabilitiesLoaded = false;
        // CapabilitiesChanged fires before Changed.
        CapabilitiesChanged?.Invoke(this, EventArgs.Empty);
        Changed?.Invoke(this, EventArgs.Empty);
    }

    public void SetCapabilities(QboCompanyCapabilitiesDto capabilities)
    {
        Capabilities = capabilities;
        CapabilitiesLoaded = true;
        CapabilitiesChanged?.Invoke(this, EventArgs.Empty);
    }
}
