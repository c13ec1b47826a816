/*
 * Holds search area registrations, keeping at most one per AreaKey regardless of case, and returns
 * them sorted by Order.
 */
namespace Galtaro.Shell.Services.Search;

public sealed class SearchAreaRegistry : ISearchAreaRegistry
{
    private readonly List<SearchAreaRegistration> _areas = [];

    public SearchAreaRegistry(IEnumerable<SearchAreaRegistration> registrations)
    {
        foreach (var registration in registrations)
        {
            Register(registration);
        }
    }

    public void Register(SearchAreaRegistration registration)
    {
        // The later registration wins: registering key "files" after "Files" drops the older
        // entry, so duplicate keys in the constructor input keep only their last item.
        _areas.RemoveAll(a => string.Equals(a.AreaKey, registration.AreaKey, StringComparison.OrdinalIgnoreCase));
        _areas.Add(registration);
    }

    public IReadOnlyList<SearchAreaRegistration> GetAreas() => _areas.OrderBy(a => a.Order).ToList();
}
