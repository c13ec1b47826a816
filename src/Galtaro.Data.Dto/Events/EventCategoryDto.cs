/*
 * Minimal id and name pair describing an event category.
 */
namespace Galtaro.Data.Dto.Events;

public class EventCategoryDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
