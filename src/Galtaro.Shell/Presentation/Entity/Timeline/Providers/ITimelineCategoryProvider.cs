using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.Timeline.Providers;

/// <summary>
/// One filter bucket of the entity timeline: the key the model sends as a category ("events",
/// "orders", "messages"), the toggle's label and glyph, the template the list uses for it, and
/// which items belong to it.
/// </summary>
public interface ITimelineCategoryProvider
{
    string Key { get; }

    string TemplateKey { get; }

    string Label { get; }

    string IconGlyph { get; }

    bool Matches(EntityTimelineItemDto dto);
}
