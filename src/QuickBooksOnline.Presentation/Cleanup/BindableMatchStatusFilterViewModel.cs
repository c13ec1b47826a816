using System.CodeDom.Compiler;
using Uno.Extensions.Reactive.Bindings;

namespace QuickBooksOnline.Presentation.Cleanup;

[GeneratedCode("ViewModelGenerator_2", "2")]
[Bindable(typeof(MatchStatusFilter))]
public sealed class BindableMatchStatusFilterViewModel : Bindable<MatchStatusFilter>
{
    private readonly Bindable<bool> _matched;
    private readonly Bindable<bool> _mismatched;
    private readonly Bindable<bool> _needsLink;
    private readonly Bindable<bool> _ambiguous;
    private readonly Bindable<bool> _notInQbo;
    private readonly Bindable<bool> _notInGaltaro;
    private readonly Bindable<bool> _staleLink;
    private readonly Bindable<bool> _inactiveInQbo;

    public BindableMatchStatusFilterViewModel(BindablePropertyInfo<MatchStatusFilter> property)
        : base(property, true)
    {
        _matched = new Bindable<bool>(Property<bool>(
            "Matched",
            filter => filter?.Matched ?? false,
            (filter, matched) => (filter ?? CreateDefault()) with { Matched = matched }));
        _mismatched = new Bindable<bool>(Property<bool>(
            "Mismatched",
            filter => filter?.Mismatched ?? false,
            (filter, mismatched) => (filter ?? CreateDefault()) with { Mismatched = mismatched }));
        _needsLink = new Bindable<bool>(Property<bool>(
            "NeedsLink",
            filter => filter?.NeedsLink ?? false,
            (filter, needsLink) => (filter ?? CreateDefault()) with { NeedsLink = needsLink }));
        _ambiguous = new Bindable<bool>(Property<bool>(
            "Ambiguous",
            filter => filter?.Ambiguous ?? false,
            (filter, ambiguous) => (filter ?? CreateDefault()) with { Ambiguous = ambiguous }));
        _notInQbo = new Bindable<bool>(Property<bool>(
            "NotInQbo",
            filter => filter?.NotInQbo ?? false,
            (filter, notInQbo) => (filter ?? CreateDefault()) with { NotInQbo = notInQbo }));
        _notInGaltaro = new Bindable<bool>(Property<bool>(
            "NotInGaltaro",
            filter => filter?.NotInGaltaro ?? false,
            (filter, notInGaltaro) => (filter ?? CreateDefault()) with { NotInGaltaro = notInGaltaro }));
        _staleLink = new Bindable<bool>(Property<bool>(
            "StaleLink",
            filter => filter?.StaleLink ?? false,
            (filter, staleLink) => (filter ?? CreateDefault()) with { StaleLink = staleLink }));
        _inactiveInQbo = new Bindable<bool>(Property<bool>(
            "InactiveInQbo",
            filter => filter?.InactiveInQbo ?? false,
            (filter, inactiveInQbo) => (filter ?? CreateDefault()) with { InactiveInQbo = inactiveInQbo }));
    }

    private static MatchStatusFilter CreateDefault()
    {
        return new MatchStatusFilter(
            Matched: false,
            Mismatched: false,
            NeedsLink: false,
            Ambiguous: false,
            NotInQbo: false,
            NotInGaltaro: false,
            StaleLink: false,
            InactiveInQbo: false);
    }

    public MatchStatusFilter Value
    {
        get => GetValue();
        set => SetValue(value);
    }

    public bool Matched
    {
        get => _matched.GetValue();
        set => _matched.SetValue(value);
    }

    public bool Mismatched
    {
        get => _mismatched.GetValue();
        set => _mismatched.SetValue(value);
    }

    public bool NeedsLink
    {
        get => _needsLink.GetValue();
        set => _needsLink.SetValue(value);
    }

    public bool Ambiguous
    {
        get => _ambiguous.GetValue();
        set => _ambiguous.SetValue(value);
    }

    public bool NotInQbo
    {
        get => _notInQbo.GetValue();
        set => _notInQbo.SetValue(value);
    }

    public bool NotInGaltaro
    {
        get => _notInGaltaro.GetValue();
        set => _notInGaltaro.SetValue(value);
    }

    public bool StaleLink
    {
        get => _staleLink.GetValue();
        set => _staleLink.SetValue(value);
    }

    public bool InactiveInQbo
    {
        get => _inactiveInQbo.GetValue();
        set => _inactiveInQbo.SetValue(value);
    }
}
