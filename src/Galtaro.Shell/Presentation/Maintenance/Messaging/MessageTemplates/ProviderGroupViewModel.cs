// The records of the template list, as ProviderGroupViewModel.uno.cs (the
// generated view model of ProviderGroupViewModel) and the list controls read them: a provider's group
// with its templates, and one template row.
using System.Collections.Immutable;
using Galtaro.Data.Dto.MessageTemplates;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates;

public partial record ProviderGroupViewModel(ProviderKey ProviderKey, string DisplayName, ImmutableList<TemplateListItem> Templates)
{
    /// <summary>Accordion state: only the group being expanded stays open.</summary>
    public bool IsExpanded { get; set; }

    public string Id => ProviderKey.ToString();

    public int TemplateCount => Templates.Count;
}

partial record ProviderGroupViewModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;
    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}

public sealed partial record TemplateListItem(int Id, string Name, string? Description, ProviderKey ProviderKey);
