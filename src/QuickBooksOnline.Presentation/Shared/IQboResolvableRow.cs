/*
 * Contract for grid rows resolved by entity id, tracking in-progress, done and error state.
 */
namespace QuickBooksOnline.Presentation.Shared;

public interface IQboResolvableRow
{
	int ResolveEntityId { get; }

	bool IsResolving { get; set; }

	bool IsResolved { get; set; }

	string? ErrorMessage { get; set; }
}
