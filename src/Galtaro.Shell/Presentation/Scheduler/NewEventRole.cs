/*
 * Holds a role entry whose identifiers are fixed at creation and whose ResolvedName notifies
 * listeners when it changes.
 */
using System.ComponentModel;

namespace Galtaro.Shell.Presentation.Scheduler;

public sealed class NewEventRole : INotifyPropertyChanged
{
    public required int RoleId { get; init; }
    public required string RoleName { get; init; }
    public required int SourceId { get; init; }

    public string ResolvedName
    {
        get => _resolvedName;
        set
        {
            // Equal values return early, so no event is raised.
            if (_resolvedName == value) { return; }
            _resolvedName = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Starts true; changes here raise no PropertyChanged event.
    /// </summary>
    public bool IsChecked { get; set; } = true;

    private string _resolvedName = string.Empty;

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// The compiler fills name with the calling property's name.
    /// </summary>
    private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? name = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}
