// The model behind the Message Templates screen, used by its generated view model
// (MessageTemplatesViewModel.Reactive.cs) and the controls that call it: the providers, the
// templates grouped by provider (filtered by SearchText when ApplyFilters runs), the template being
// edited and its saved copy, and create, save, cancel and delete through the messagetemplate routes.
using System.Collections.Immutable;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.MessageTemplates;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates;

public partial record MessageTemplatesModel(IGaltaroClient client)
{
    /// <summary>
    /// Captured from the primary constructor. Every server call below goes through the tenant's
    /// MessageTemplate routes.
    /// </summary>
    private readonly IGaltaroClient _client = client;

    /// <summary>Each increment reloads the provider groups.</summary>
    public IState<int> TemplatesReloadToken => State.Value(this, () => 0);
    /// <summary>
    /// Read only when the groups are rebuilt, so typing alone changes no list until ApplyFilters
    /// bumps the reload token.
    /// </summary>
    public IState<string> SearchText => State.Value(this, () => string.Empty);
    public IState<bool> IsProviderPaneOpen => State.Value(this, () => true);
    public IState<double> ExpanderContentHeight => State.Value(this, () => 300d);
    /// <summary>
    /// Set around the server calls in select, create, save and delete. A finally block clears it
    /// even when the call throws.
    /// </summary>
    public IState<bool> IsBusy => State.Value(this, () => false);
    /// <summary>True until the control has awaited the first provider groups.</summary>
    public IState<bool> IsNavLoading => State.Value(this, () => true);
    /// <summary>
    /// Cleared whenever a template is shown, the edit is cancelled or the template is deleted. It
    /// is set by ChangeProvider and MarkDirty.
    /// </summary>
    public IState<bool> IsDirty => State.Value(this, () => false);

    /// <summary>
    /// Fetched when first observed. The cancellation token is not passed to the client.
    /// </summary>
    public IListFeed<MessageTemplateProviderDto> Providers => ListFeed.Async(async ct =>
        await _client.GaltaroTenant.MessageTemplate.GetProvidersAsync());

    /// <summary>One group per provider, holding the provider's templates that match the search.</summary>
    public IFeed<ImmutableList<ProviderGroupViewModel>> ProviderGroupViewModels => TemplatesReloadToken
        .SelectAsync(async (_, ct) =>
        {
            // A null or blank search becomes empty, which keeps every template.
            var search = (await SearchText)?.Trim() ?? string.Empty;
            // Providers are fetched again on each rebuild rather than read from Providers.
            var providers = await _client.GaltaroTenant.MessageTemplate.GetProvidersAsync();
            var groups = ImmutableList.CreateBuilder<ProviderGroupViewModel>();
            foreach (var provider in providers)
            {
                // A null list counts as empty, so the provider still gets a group, possibly with
                // no items. With N providers, each rebuild makes N + 1 requests.
                var templates = await _client.GaltaroTenant.MessageTemplate.GetTemplatesForProviderAsync(provider.Key)
                    ?? ImmutableList<MessageTemplateDto>.Empty;
                // A template matches when its name or description contains the search, ignoring
                // case. For example, "rem" keeps "Reminder" and a template described as "Payment
                // reminder". Matches are sorted by name in the current culture, ignoring case.
                var items = templates
                    .Where(t => search.Length == 0
                        || t.Name.Contains(search, StringComparison.OrdinalIgnoreCase)
                        || (t.Description ?? string.Empty).Contains(search, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(t => t.Name, StringComparer.CurrentCultureIgnoreCase)
                    .Select(t => new TemplateListItem(t.Id, t.Name, t.Description, t.ProviderKey))
                    .ToImmutableList();
                // A provider with no display name is shown by its key's text.
                groups.Add(new ProviderGroupViewModel(provider.Key, provider.DisplayName ?? provider.Key.ToString(), items));
            }
            return groups.ToImmutable();
        });

    /// <summary>
    /// The list state the view binds, fed from the groups above.
    /// </summary>
    public IListState<ProviderGroupViewModel> ProviderGroups => ListState.FromFeed(this, ProviderGroupViewModels.ToListFeed());

    /// <summary>
    /// Empty until a template is shown, so nothing is selected at first.
    /// </summary>
    public IState<MessageTemplateDto> SelectedTemplate => State<MessageTemplateDto>.Empty(this);
    public IState<MessageTemplateDto> OriginalTemplate => State<MessageTemplateDto>.Empty(this);
    public IState<MessageTemplateProviderDto> SelectedTemplateProvider => State<MessageTemplateProviderDto>.Empty(this);

    public ValueTask ToggleProviderPaneOpen() => IsProviderPaneOpen.UpdateAsync(open => !open);

    /// <summary>
    /// Raising the token, for example from 2 to 3, reruns the group query, which reads SearchText
    /// afresh and refetches every provider's templates.
    /// </summary>
    public ValueTask ApplyFilters(CancellationToken ct) => TemplatesReloadToken.UpdateAsync(v => v + 1, ct);

    public async ValueTask SelectTemplate(TemplateListItem item, CancellationToken ct)
    {
        await IsBusy.SetAsync(true, ct);
        try
        {
            // If the fetch throws, nothing is shown, IsBusy is still cleared, and the exception
            // goes to the caller.
            var template = await _client.GaltaroTenant.MessageTemplate.GetTemplateAsync(item.Id);
            await ShowAsync(template, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }

    /// <summary>Creates a template under the provider and opens it for editing.</summary>
    public async ValueTask CreateTemplate(string name, ProviderKey providerKey, CancellationToken ct = default)
    {
        await IsBusy.SetAsync(true, ct);
        try
        {
            // The name is trimmed and the template starts out active.
            var created = await _client.GaltaroTenant.MessageTemplate.CreateTemplateAsync(new MessageTemplateDto
            {
                Name = name.Trim(),
                ProviderKey = providerKey,
                IsActive = true,
            });
            // Reloads before showing, so the new template appears in its provider's group.
            await TemplatesReloadToken.UpdateAsync(v => v + 1, ct);
            await ShowAsync(created, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }

    /// <summary>Moves the edited template to another provider (and its fields); saved with the template.</summary>
    public async ValueTask ChangeProvider(ProviderKey providerKey, CancellationToken ct)
    {
        var current = await SelectedTemplate;
        if (current is null)
        {
            return;
        }
        // Edits a copy, so OriginalTemplate keeps the saved provider for CancelEdit. Nothing
        // reaches the server until SaveTemplate.
        var changed = Copy(current);
        changed.ProviderKey = providerKey;
        await SelectedTemplate.SetAsync(changed, ct);
        await SelectedTemplateProvider.SetAsync(await _client.GaltaroTenant.MessageTemplate.GetProviderAsync(providerKey), ct);
        await IsDirty.SetAsync(true, ct);
    }

    public ValueTask MarkDirty(CancellationToken ct) => IsDirty.SetAsync(true, ct);

    /// <summary>Saves the edited template: an update for a saved one, a create otherwise.</summary>
    public async ValueTask SaveTemplate(CancellationToken ct)
    {
        var current = await SelectedTemplate;
        if (current is null)
        {
            return;
        }
        await IsBusy.SetAsync(true, ct);
        try
        {
            // An Id of 0 or less is created, and any positive Id is updated in place.
            var saved = current.Id > 0
                ? await _client.GaltaroTenant.MessageTemplate.UpdateTemplateAsync(current.Id, current)
                : await _client.GaltaroTenant.MessageTemplate.CreateTemplateAsync(current);
            await TemplatesReloadToken.UpdateAsync(v => v + 1, ct);
            // If the server returns null, the template that was sent is shown instead. Either way,
            // it becomes the new saved copy and IsDirty clears.
            await ShowAsync(saved ?? current, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }

    /// <summary>Drops the edits: the saved copy is shown again.</summary>
    public async ValueTask CancelEdit(CancellationToken ct)
    {
        var original = await OriginalTemplate;
        if (original is not null)
        {
            // Shows a fresh copy, so later edits again leave the saved copy untouched.
            await SelectedTemplate.SetAsync(Copy(original), ct);
        }
        // Cleared even when there is no saved copy to restore.
        await IsDirty.SetAsync(false, ct);
    }

    public async ValueTask DeleteTemplate(CancellationToken ct)
    {
        var current = await SelectedTemplate;
        // A template with an Id of 0 or less is left as it is, and no delete request is sent.
        if (current is null || current.Id <= 0)
        {
            return;
        }
        await IsBusy.SetAsync(true, ct);
        try
        {
            await _client.GaltaroTenant.MessageTemplate.DeleteTemplateAsync(current.Id);
            // Both the edited copy and the saved copy are cleared, so the editor shows nothing.
            await SelectedTemplate.UpdateAsync(_ => null, ct);
            await OriginalTemplate.UpdateAsync(_ => null, ct);
            await IsDirty.SetAsync(false, ct);
            await TemplatesReloadToken.UpdateAsync(v => v + 1, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// The editor binds the selected template two-way, so it gets its own copy; the saved copy stays
    /// for CancelEdit.
    /// </summary>
    private async ValueTask ShowAsync(MessageTemplateDto template, CancellationToken ct)
    {
        // The saved copy is set first and kept unchanged; the editor gets a separate copy.
        await OriginalTemplate.SetAsync(template, ct);
        await SelectedTemplate.SetAsync(Copy(template), ct);
        // The provider is looked up again for the template's key.
        await SelectedTemplateProvider.SetAsync(await _client.GaltaroTenant.MessageTemplate.GetProviderAsync(template.ProviderKey), ct);
        await IsDirty.SetAsync(false, ct);
    }

    /// <summary>
    /// Only these eight properties reach the copy the editor binds and the copy CancelEdit
    /// restores.
    /// </summary>
    private static MessageTemplateDto Copy(MessageTemplateDto t) => new()
    {
        Id = t.Id,
        Name = t.Name,
        Description = t.Description,
        ProviderKey = t.ProviderKey,
        IsActive = t.IsActive,
        SmsBody = t.SmsBody,
        EmailSubject = t.EmailSubject,
        EmailBody = t.EmailBody,
    };
}

partial record MessageTemplatesModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;
    /// <summary>
    /// Disposing the record disposes its reactive context and the states held in it.
    /// </summary>
    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}
