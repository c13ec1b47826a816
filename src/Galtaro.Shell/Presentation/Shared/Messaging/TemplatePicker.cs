using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Shared.Messaging;

// A template for the picker. Id is null only for the run's default - the
// pseudo-template the server resolves when no choice is named.
public sealed partial record TemplateChoice(int? Id, string Name)
{
    public override string ToString() => Name;
}

// One picked record: a subject (a contact, or an appointment), with a channel
// the human can override on the spot.
public sealed class RecipientChoice : INotifyPropertyChanged
{
    bool _isSelected;
    string? _unavailable;

    public required SearchRecipientDto Source { get; init; }

    // The most identifying label for this channel.
    public required string Detail { get; init; }

    // Trailing "(...)" note for the recipient, its whitespace collapsed.
    public string NoteSuffix =>
        string.IsNullOrWhiteSpace(Source.Notes) ? string.Empty : $" ({string.Join(' ', Source.Notes.Split((char[])null!, StringSplitOptions.RemoveEmptyEntries))})";

    public int OptInStatusId => Source.OptInStatusId;

    // The reason this row can't be messaged - a tooltip-shaped string, or
    // null when it can.
    public string? Unavailable
    {
        get => _unavailable;
        set
        {
            if (_unavailable == value)
                return;

            _unavailable = value;

            // Becoming unavailable deselects first, raising SelectionChanged before the
            // availability notifications.
            if (value is not null)
                IsSelected = false;

            // Each derived property is raised explicitly because none of them has its own setter.
            PropertyChanged?.Invoke(this, new(nameof(Unavailable)));
            PropertyChanged?.Invoke(this, new(nameof(IsAvailable)));
            PropertyChanged?.Invoke(this, new(nameof(Tooltip)));
            PropertyChanged?.Invoke(this, new(nameof(TextOpacity)));
        }
    }

    public bool IsAvailable => _unavailable is null;

    // Dimmed rather than hidden: the row keeps its detail visible so a
    // missing number reads as "this is how to fix it" rather than silence.
    public double TextOpacity => _unavailable is null ? 1.0 : 0.45;

    public string Tooltip => _unavailable is null
        ? Detail + NoteSuffix
        : $"{Detail}{NoteSuffix}\n{_unavailable}";

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            // Selecting an unavailable row is coerced to false, so a bulk select quietly skips it.
            if (value && _unavailable is not null) value = false;
            // The early return keeps SelectionChanged from firing when nothing changed.
            if (_isSelected == value) return;
            _isSelected = value;
            PropertyChanged?.Invoke(this, new(nameof(IsSelected)));
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public event EventHandler? SelectionChanged;

    public event PropertyChangedEventHandler? PropertyChanged;
}

// One record's section in the list.
public sealed class RecipientGroup : INotifyPropertyChanged
{
    public required MessageSubject Subject { get; init; }

    public string Title => Subject.Title;

    public string Subtitle => Subject.Subtitle ?? string.Empty;

    public Visibility SubtitleVisibility => Subject.Subtitle is not null ? Visibility.Visible : Visibility.Collapsed;

    public required ObservableCollection<RecipientChoice> Contacts { get; init; }

    // The contacts shown under the header; the header checkbox picks those.
    public ObservableCollection<RecipientChoice> VisibleContacts { get; } = new();

    public bool AllSelected
    {
        // Unavailable rows are ignored; a group with no available visible rows is never "all
        // selected".
        get => VisibleContacts.Any(c => c.IsAvailable) && VisibleContacts.Where(c => c.IsAvailable).All(c => c.IsSelected);
        set
        {
            // Setting true only selects available rows, because IsSelected refuses the rest;
            // hidden contacts stay untouched.
            foreach (var r in VisibleContacts)
                r.IsSelected = value;

            // Raised once after the loop; callers changing rows elsewhere must call Notify
            // themselves.
            Notify();
        }
    }

    public void Notify() => PropertyChanged?.Invoke(this, new(nameof(AllSelected)));

    public event PropertyChangedEventHandler? PropertyChanged;
}
