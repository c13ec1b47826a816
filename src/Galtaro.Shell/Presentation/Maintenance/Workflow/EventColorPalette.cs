/*
 * Holds a named, immutable list of color strings as a value record.
 */
namespace Galtaro.Shell.Presentation.Maintenance.Workflow;

public sealed record EventColorPalette(string Name, IReadOnlyList<string> Colors);
