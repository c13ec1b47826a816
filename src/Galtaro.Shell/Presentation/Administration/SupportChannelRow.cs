/*
 * Wraps a support channel DTO as an editable, observable row, storing member emails trimmed and
 * lower-cased in a set at load. Changing the name, active flag or membership raises change events
 * for the derived display properties. Signature joins Id, trimmed name and description, active
 * flag and sorted members with "|" (e.g. "5|Ops||True|a,b") so states compare as strings, and
 * ToDto rebuilds a DTO from the trimmed values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Support;

namespace Galtaro.Shell.Presentation.Administration;

/// <summary>
/// Observable, editable channel for the Administration → Support Channels admin page.
/// Lower-cases + trims member emails so comparisons are stable and dirty tracking
/// doesn't flicker on e-mail casing.
/// </summary>
public sealed class SupportChannelRow : INotifyPropertyChanged
{
    private readonly HashSet<string>    _members;

    public SupportChannelRow(SupportChannelGroupDto dto)
    {
        Id                   = dto.Id;
        _name                = dto.Name;
        Description          = dto.Description ?? string.Empty;
        _isActive            = dto.IsActive;
        // True only for already saved rows (nonzero Id) that were active at load, so a new row
        // never counts as previously active.
        WasActive            = dto.Id != 0 && dto.IsActive;
        OpenTicketCount      = dto.OpenTicketCount;

        _members = dto.MemberEmails.Select(e => e.Trim().ToLowerInvariant()).ToHashSet();
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    // Identity — fixed after load.
    public int  Id               { get; }
    public bool WasActive        { get; }
    public int  OpenTicketCount  { get; }

    // Editable fields.
    public string Description { get; set; }

    public IReadOnlyCollection<string> Members => _members;

    public string Name
    {
        get => _name;
        // Only DisplayName is notified here; Name itself raises no change event.
        set { _name = value; Raise(nameof(DisplayName)); }
    }
    private string _name;

    public bool IsActive
    {
        get => _isActive;
        set { _isActive = value; Raise(nameof(OffBadgeVisibility)); }
    }
    private bool _isActive;

    /// <summary>
    /// Blank or whitespace-only names show as "(no name)", otherwise the trimmed name.
    /// </summary>
    public string DisplayName => string.IsNullOrWhiteSpace(_name) ? "(no name)" : _name.Trim();

    public string SubText
    {
        get
        {
            var members = _members.Count == 1 ? "1 member" : $"{_members.Count} members";
            if (Id == 0) return $"New · {members}";                             // not saved yet
            // For example, 3 members and 4 open tickets give "3 members · 4 open"; with no open
            // tickets the suffix is dropped.
            return OpenTicketCount > 0 ? $"{members} · {OpenTicketCount} open" : members;
        }
    }

    public Visibility OffBadgeVisibility => _isActive ? Visibility.Collapsed : Visibility.Visible;

    public void SetMember(string email, bool isMember)
    {
        // The set's Add/Remove result means SubText is raised only when membership really changes;
        // emails added here are stored as passed in.
        if (isMember ? _members.Add(email) : _members.Remove(email)) Raise(nameof(SubText));
    }

    /// <summary>Stable signature of the editable fields, for dirty tracking.</summary>
    public string Signature()
        => $"{Id}|{_name.Trim()}|{Description.Trim()}|{_isActive}|{string.Join(",", _members.OrderBy(m => m))}";

    /// <summary>
    /// Whitespace-only Description becomes null, reversing the constructor's null-to-empty mapping.
    /// </summary>
    public SupportChannelGroupDto ToDto()
        => new()
        {
            Id          = Id,
            Name        = _name.Trim(),
            Description = string.IsNullOrWhiteSpace(Description) ? null : Description.Trim(),
            IsActive    = _isActive,
            MemberEmails = _members.ToList(),
        };

    private void Raise(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}
