using Uno.Extensions.Equality;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// Selectable company.
/// Key equality is defined on <see cref="Id"/> only, so reactive collections can
/// locate the same company independent of its selection state.
/// </summary>
public sealed partial record SelectableCompany
{
    [Key]
    public required int Id { get; init; }
    public required string Name { get; init; }
    /// <summary>
    /// Settable and outside the key, so ticking a company leaves it matching the same item.
    /// </summary>
    public bool IsSelected { get; set; }
}
