/*
 * Declares a registry: Register takes SearchAreaRegistration entries and GetAreas returns
 * registrations as a read-only list.
 */
namespace Galtaro.Shell.Services.Search
{
    public  partial interface ISearchAreaRegistry
    {
        public  void Register(global::Galtaro.Shell.Services.Search.SearchAreaRegistration registration);
    
        public  global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Services.Search.SearchAreaRegistration> GetAreas();
    }
}
