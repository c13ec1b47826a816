/*
 * Request body that carries only the layout definition text to save.
 */
namespace Galtaro.Data.Dto.Layouts;

public record LayoutSaveDto(string Definition);
