using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.Timeline.Providers;

/// <summary>
/// Bucket routing for orders on an entity's Timeline.
/// </summary>
public sealed class OrderTimelineProvider : ITimelineCategoryProvider
{
    public string Key => "orders";
    public string TemplateKey => "orders";
    public string Label => "Orders";
    public string IconGlyph => "\uE7BF"; // Shop

    /// <summary>
    /// An order item is the one that carries an order id.
    /// </summary>
    public bool Matches(EntityTimelineItemDto dto) => dto.OrderId is not null;
}
