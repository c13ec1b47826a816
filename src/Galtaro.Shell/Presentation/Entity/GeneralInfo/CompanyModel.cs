using System.ComponentModel;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// The Name card (CompanyControl): the current record's header (EntityDto) and its update. The
/// record's name and filing name come back from the server and replace the shared state.
/// </summary>
public partial record CompanyModel : INotifyPropertyChanged
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;

    public CompanyModel(IGaltaroClient client, ICurrentEntityService entityContext)
    {
        _client = client;
        _entityContext = entityContext;
    }

    /// <summary>The view model listens here; every member of this model is a feed, so nothing is raised.</summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    public IState<bool> IsBusy => State<bool>.Value(this, () => false);

    public IFeed<CurrentEntityDto> CurrentEntity => _entityContext.CurrentEntity;

    public IFeed<EntityGeneralInfoDto> GeneralInfo => _entityContext.GeneralInfo;

    public IFeed<EntityDto> Entity => GeneralInfo.Select(g => g?.EntityDto!);

    public IFeed<EntityDto> EntitySeeder => Entity;

    public async ValueTask UpdateAsync(EntityDto entity, CancellationToken ct = default)
    {
        await IsBusy.SetAsync(true, ct);
        try
        {
            var result = await _client.GaltaroTenant.Entity.UpdateEntityAsync(entity);
            await _entityContext.GeneralInfo.UpdateAsync(
                g => (g ?? new EntityGeneralInfoDto()) with { EntityDto = result.Entity },
                ct);
            if (result.CurrentEntity is { } current)
            {
                await _entityContext.CurrentEntity.UpdateAsync(_ => current, ct);
            }
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }
}
