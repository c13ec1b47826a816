using System.Collections.Generic;

namespace Galtaro.Shell.Models.Entity;

/// <summary>
/// The Find-address answer panel's state on the Address form: <see cref="AwaitingConsent"/>
/// (ask first), <see cref="Resolving"/> (the wait indicator), <see cref="FromCandidates"/>
/// (the cards), <see cref="Failed"/> (one failure line), or <see cref="Confirmed"/> /
/// <see cref="NotChecked"/> (the address matches as typed).
/// </summary>
public record AddressSuggestionVM
{
    /// <summary>
    /// Private so every state comes from a factory below, which sets exactly one of the flags, the
    /// error or the candidates.
    /// </summary>
    private AddressSuggestionVM()
    {
    }

    /// <summary>
    /// Only NotChecked replaces this; Confirmed keeps the default wording.
    /// </summary>
    public string ConfirmedText { get; private init; } = "Checked — this address already matches the geocoder.";
    public bool IsAwaitingConsent { get; private init; }
    public bool IsResolving { get; private init; }
    public bool IsConfirmed { get; private init; }
    public string? ErrorMessage { get; private init; }

    // Never null; empty unless the panel shows candidate cards.
    public IReadOnlyList<AddressCandidateVM> Candidates { get; private init; } = System.Array.Empty<AddressCandidateVM>();

    /// <summary>The geocoder's first candidate.</summary>
    public AddressCandidateVM Best => Candidates.Count > 0 ? Candidates[0] : null;

    /// <summary>True when there are alternatives; the panel then lets the user pick instead of just offering.</summary>
    public bool HasMultiple => Candidates.Count > 1;

    /// <summary>Derived — whether the message line shows.</summary>
    public bool HasError => !string.IsNullOrWhiteSpace(ErrorMessage);

    /// <summary>True while the panel has anything to show.</summary>
    public bool IsVisible => IsAwaitingConsent || IsResolving || IsConfirmed || HasError || Candidates.Count > 0;

    public static AddressSuggestionVM AwaitingConsent() => new() { IsAwaitingConsent = true };

    public static AddressSuggestionVM Resolving() => new() { IsResolving = true };

    /// <summary>
    /// A null or whitespace message leaves HasError false, and with nothing else set the panel is
    /// hidden.
    /// </summary>
    public static AddressSuggestionVM Failed(string message) => new() { ErrorMessage = message };

    /// <summary>The verified copy — "Checked — this address already matches the geocoder."</summary>
    public static AddressSuggestionVM Confirmed() => new() { IsConfirmed = true };

    /// <summary>The confirmed state with the caller's own message.</summary>
    public static AddressSuggestionVM NotChecked(string message) => new() { IsConfirmed = true, ConfirmedText = message };

    /// <summary>
    /// An empty list also gives a hidden panel; a null list would make Best, HasMultiple and
    /// IsVisible throw.
    /// </summary>
    public static AddressSuggestionVM FromCandidates(IReadOnlyList<AddressCandidateVM> candidates) => new() { Candidates = candidates };
}
