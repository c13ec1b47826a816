using QuickBooksOnline.Presentation;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Companies;
using Galtaro.Shell.Services.Caching;

namespace QuickBooksOnline.Presentation;

public partial record QuickBooksOnlineModel
{
    /// <summary>
    /// Companies reads this service's feed on every access; the model keeps no list of its own.
    /// </summary>
    private readonly ICacheService _cacheService;
    private readonly IQboCompanyContext _companyContext;

    public QuickBooksOnlineModel(ICacheService cacheService, IQboCompanyContext companyContext)
    {
        _cacheService = cacheService;
        _companyContext = companyContext;
    }

    /// <summary>
    /// All QBO companies (cached).
    /// </summary>
    public IFeed<IReadOnlyList<CompanyDto>> Companies => _cacheService.Companies;

    /// <summary>
    /// Current jobId. Null until context is set.
    /// </summary>
    public IState<Guid?> CurrentJobId => State<Guid?>.Value(this, () => default(Guid?));

    /// <summary>
    /// True while the left nav (companies) is loading.
    /// </summary>
    public IState<bool> IsNavLoading => State<bool>.Value(this, () => true);

    /// <summary>
    /// True while the content panel is loading.
    /// </summary>
    public IState<bool> IsContentLoading => State<bool>.Value(this, () => true);

    /// <summary>
    /// Sets the active company on the company context.
    /// </summary>
    public ValueTask SetActiveCompanyAsync(int? companyId, CancellationToken ct = default)
    {
        // A null companyId is passed to the company context unchanged; nothing here checks it.
        _companyContext.SetActiveCompany(companyId);
        // The work is synchronous, so an already completed ValueTask is returned and awaiting it
        // does not yield.
        return ValueTask.CompletedTask;
    }
}
