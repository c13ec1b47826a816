using Galtaro.Data.Dto.Navigation;

namespace Galtaro.Shell.Presentation.Maintenance;

/// <summary>
/// Represents a single Data Maintenance control on the Maintenance View.
/// </summary>
/// <param name="key">The control key used to navigate to the associated Data Maintenance view.</param>
/// <param name="name">The name of the corresponding Data Maintenance view.</param>
/// <param name="description">A short Data Maintenance control description.</param>
/// <param name="icon">A visual indicator of the Data Maintenance control.</param>
public sealed class MaintenanceTileVm(ControlKeyId key, string name, string description, Microsoft.UI.Xaml.Controls.IconElement icon)
{
    /// <summary>
    /// Control key used to navigate to the Data Maintenance view.
    /// </summary>
    public ControlKeyId Key { get; } = key;

    /// <summary>
    /// The name of the corresponding Data Maintenance view.
    /// </summary>
    public string Name { get; } = name;

    /// <summary>
    /// A short Data Maintenance description, if available.
    /// </summary>
    public string Description { get; } = description;

    /// <summary>
    /// Visual indicator of the Data Maintenance control.
    /// </summary>
    public Microsoft.UI.Xaml.Controls.IconElement Icon { get; } = icon;

    /// <summary>
    /// A value indicating whether the Data Maintenance control has a description.
    /// </summary>
    public bool HasDescription => !string.IsNullOrWhiteSpace(Description);
}
