// The row types ChannelListControl builds (no copy was committed): a channel of the list, and a user's
// "monitors this channel" check box.
using System.ComponentModel;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.Channels;

/// <summary>One channel row: its name, and its code (the line's number) shown under it.</summary>
public sealed class ChannelRowVm(int id, string name, string? code, string? description)
{
    public int Id { get; } = id;
    public string Name { get; } = name;
    public string? Code { get; } = code;
    public string? Description { get; } = description;

    /// <summary>The second line of the row: the code, or the description when there is no code.</summary>
    public string NumberLine => string.IsNullOrWhiteSpace(Code) ? Description ?? string.Empty : Code;
}

/// <summary>One user check box; a change of IsSelected calls onChanged.</summary>
public sealed class UserCheckVm(int id, string label, bool initialSelected, Action onChanged) : INotifyPropertyChanged
{
    private bool _isSelected = initialSelected;

    public int Id { get; } = id;
    public string Label { get; } = label;

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            if (_isSelected == value)
            {
                return;
            }
            _isSelected = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            onChanged();
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;
}
