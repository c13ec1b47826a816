/*
 * Holds the active QuickBooks Online company id and its capabilities, with an event for changes to
 * each, plus a contract for sections that reload their grids.
 */
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation;

public interface IQboCompanyContext
{
	int? ActiveCompanyId { get; }

	QboCompanyCapabilitiesDto? Capabilities { get; }

	bool CapabilitiesLoaded { get; }

	event EventHandler? Changed;

	event EventHandler? CapabilitiesChanged;

	void SetActiveCompany(int? companyId);

	void SetCapabilities(QboCompanyCapabilitiesDto? capabilities);
}

public interface IQboSectionGrids
{
	Task ReloadGridsFromModelAsync();
}
