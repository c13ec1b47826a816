using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.Timeline.Providers;

/// <summary>
/// Pairs a provider key with the template its items use.
/// </summary>
public sealed class TimelineTemplateBinding : DependencyObject
{
    public static readonly DependencyProperty TemplateProperty = DependencyProperty.Register(
        nameof(Template), typeof(DataTemplate), typeof(TimelineTemplateBinding), new PropertyMetadata(null));

    public string ProviderKey { get; set; } = string.Empty;

    public DataTemplate? Template
    {
        get => (DataTemplate?)GetValue(TemplateProperty);
        set => SetValue(TemplateProperty, value);
    }
}

/// <summary>
/// Picks a timeline item's template through the registered category providers: the first
/// provider that matches the item names the template (by its TemplateKey, else its Key); an item
/// no provider claims, or a key without a template, gets FallbackTemplate.
/// </summary>
public sealed class ProviderTimelineTemplateSelector : DataTemplateSelector
{
    private IReadOnlyList<ITimelineCategoryProvider>? _providers;

    public IList<TimelineTemplateBinding> Templates { get; } = new List<TimelineTemplateBinding>();

    public DataTemplate? FallbackTemplate { get; set; }

    private IReadOnlyList<ITimelineCategoryProvider> Providers
        => _providers ??= (ServiceLocator.ServiceProvider.GetService(typeof(IEnumerable<ITimelineCategoryProvider>))
            as IEnumerable<ITimelineCategoryProvider>)?.ToList() ?? new List<ITimelineCategoryProvider>();

    protected override DataTemplate? SelectTemplateCore(object item)
    {
        if (item is EntityTimelineItemDto dto
            && Providers.FirstOrDefault(p => p.Matches(dto)) is { } provider)
        {
            var binding = Templates.FirstOrDefault(t => t.ProviderKey == provider.TemplateKey)
                ?? Templates.FirstOrDefault(t => t.ProviderKey == provider.Key);
            if (binding?.Template is { } template)
            {
                return template;
            }
        }
        return FallbackTemplate;
    }

    protected override DataTemplate? SelectTemplateCore(object item, DependencyObject container)
        => SelectTemplateCore(item);
}
