// The row types ChannelsControl builds: a channel of the list (an SMS line or an
// email channel), and a user's "monitors this channel" check box.
using System.ComponentModel;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.Channels;

/// <summary>
/// One channel row: its kind's glyph, its name, the number or address under it, and a third line with what
/// it carries (SMS: the message types, which the SMS editor's save updates in place; email: provider and scope).
/// </summary>
public sealed class ChannelRowVm : INotifyPropertyChanged
{
    private MessageTypeFlags _types;
    private string _detail = string.Empty;

    public int Id { get; private init; }
    public string Name { get; private init; } = string.Empty;
    public ChannelKindEnum Kind { get; private init; }
    public string Line2 { get; private init; } = string.Empty;

    public string Glyph => Kind == ChannelKindEnum.Email ? "\uE715" : "\uE8BD";
    public string KindLabel => Kind == ChannelKindEnum.Email ? "Email channel" : "SMS line";

    public string Line3 => Kind == ChannelKindEnum.Email
        ? _detail
        : "Carries " + (Types == MessageTypeFlags.Both ? "transactional and marketing" : Types.ToString().ToLowerInvariant());

    public MessageTypeFlags Types
    {
        get => _types;
        set
        {
            if (_types == value)
            {
                return;
            }
            _types = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Types)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Line3)));
        }
    }

    public static ChannelRowVm FromSms(ChannelDto c) => new()
    {
        Id = c.Id,
        Name = c.Name,
        Kind = ChannelKindEnum.Sms,
        Line2 = string.IsNullOrWhiteSpace(c.Code) ? c.Description ?? string.Empty : c.Code,
        _types = c.MessageTypes,
    };

    public static ChannelRowVm FromEmail(EmailChannelDto c) => new()
    {
        Id = c.Id,
        Name = c.Name,
        Kind = ChannelKindEnum.Email,
        Line2 = c.Address,
        _detail = EmailChannelEditor.ProviderLabel(c.ProviderType) + (c.IsShared ? ", shared" : $", personal ({c.OwnerUserName})"),
    };

    public event PropertyChangedEventHandler? PropertyChanged;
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
