namespace Galtaro.Shell.Controls;

using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Enums;
using Galtaro.Shell.Models.Shared;

/// <summary>
/// Re-usable opt-in editor: three toggles (Out / Transactional / Marketing) + a few optional info tags.
/// Out and the two flavors are mutually exclusive; a contact may be transactional, marketing, or both.
/// Tag chips for a flavor are shown only when that flavor is on.
/// Caller seeds via the input properties and reads the user's pick back via <see cref="GetState"/>.
/// </summary>
public sealed partial class OptInEditor : UserControl
{
    public OptInEditor()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    public static readonly DependencyProperty OptInStatusIdProperty =
        DependencyProperty.Register(nameof(OptInStatusId), typeof(int), typeof(OptInEditor),
            new PropertyMetadata(0, OnInputChanged));

    /// <summary>Current opt-in status (combinable enum bits).</summary>
    public int OptInStatusId
    {
        get => (int)GetValue(OptInStatusIdProperty);
        set => SetValue(OptInStatusIdProperty, value);
    }

    public static readonly DependencyProperty AssignedTagIdsProperty =
        DependencyProperty.Register(nameof(AssignedTagIds), typeof(IReadOnlyList<int>), typeof(OptInEditor),
            new PropertyMetadata(null, OnInputChanged));

    /// <summary>Ids of the tags currently assigned (tags matching no flavor are simply not shown here).</summary>
    public IReadOnlyList<int> AssignedTagIds
    {
        get => (IReadOnlyList<int>)GetValue(AssignedTagIdsProperty);
        set => SetValue(AssignedTagIdsProperty, value);
    }

    public static readonly DependencyProperty AvailableTagsProperty =
        DependencyProperty.Register(nameof(AvailableTags), typeof(IReadOnlyList<ContactTagDto>), typeof(OptInEditor),
            new PropertyMetadata(null, OnInputChanged));

    /// <summary>Tags surfaced as the editor's chip lists, per flavor.</summary>
    public IReadOnlyList<ContactTagDto> AvailableTags
    {
        get => (IReadOnlyList<ContactTagDto>)GetValue(AvailableTagsProperty);
        set => SetValue(AvailableTagsProperty, value);
    }

    private static void OnInputChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Before Loaded, input changes are only stored; OnLoaded seeds once from whatever values
        // are set by then, so properties assigned in any order before load all take effect.
        if (d is OptInEditor self && self.IsLoaded)
        {
            // Reseeding rebuilds both chip lists from the inputs, so chip picks the user has not
            // yet read out through GetState are lost.
            self.SeedFromInputs();
        }
    }

    private void OnLoaded(object sender, RoutedEventArgs e) => SeedFromInputs();

    private void SeedFromInputs()
    {
        int bits = OptInStatusId;
        TransSwitch.IsOn = (bits & (int)OptInStatusEnum.Transactional) == (int)OptInStatusEnum.Transactional;
        MktgSwitch.IsOn = (bits & (int)OptInStatusEnum.Marketing) == (int)OptInStatusEnum.Marketing;
        OutSwitch.IsOn = (bits & (int)OptInStatusEnum.Out) == (int)OptInStatusEnum.Out;

        // Out and the flavors are mutually-exclusive display states. If a malformed bits arrive with both,
        // Out wins (matches OnOutToggled).
        if (OutSwitch.IsOn)
        {
            // Setting IsOn raises Toggled, so OnFlavorToggled runs here; with both flavors now off
            // it leaves Out on.
            TransSwitch.IsOn = false;
            MktgSwitch.IsOn = false;
        }

        // A null input counts as empty. Duplicate assigned ids collapse in the set.
        var assignedSet = (AssignedTagIds ?? System.Array.Empty<int>()).ToHashSet();
        var allTags = AvailableTags ?? System.Array.Empty<ContactTagDto>();

        TransTags.ItemsSource = ChipsForFlavor(allTags, OptInStatusEnum.Transactional, assignedSet);
        MktgTags.ItemsSource = ChipsForFlavor(allTags, OptInStatusEnum.Marketing, assignedSet);

        ApplyTagListVisibility();
    }

    private static IReadOnlyList<ChipVM> ChipsForFlavor(
        IReadOnlyList<ContactTagDto> tags,
        OptInStatusEnum flavorBit,
        HashSet<int> assignedSet)
    {
        // A tag whose Flavor has both bits gets a chip in each list, each with its own ChipVM, so
        // it can be checked in one list and not the other.
        int bit = (int)flavorBit;
        return tags
            .Where(t => (t.Flavor & bit) == bit)
            .Select(t => new ChipVM { ChipId = t.Id, Name = t.Name, IsSelected = assignedSet.Contains(t.Id) })
            .ToList();
    }

    private void OnOutToggled(object sender, RoutedEventArgs e)
    {
        // Out is mutex with the two flavors. Flip whichever flavor was on -> off so the row is internally
        // consistent the moment the Out switch goes on.
        if (OutSwitch.IsOn)
        {
            // Each assignment raises OnFlavorToggled, which leaves Out alone while the flavors
            // are being cleared here, so Out stays on.
            _clearingFlavors = true;
            TransSwitch.IsOn = false;
            MktgSwitch.IsOn = false;
            _clearingFlavors = false;
        }

        ApplyTagListVisibility();
    }

    private bool _clearingFlavors;

    private void OnFlavorToggled(object sender, RoutedEventArgs e)
    {
        if (!_clearingFlavors && (TransSwitch.IsOn || MktgSwitch.IsOn))
        {
            // This raises OnOutToggled, which with Out off only refreshes visibility.
            OutSwitch.IsOn = false;
        }

        ApplyTagListVisibility();
    }

    private void ApplyTagListVisibility()
    {
        TransTags.Visibility = TransSwitch.IsOn ? Visibility.Visible : Visibility.Collapsed;
        MktgTags.Visibility = MktgSwitch.IsOn ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>Reads the user's current pick: combined opt-in bits + the union of checked tag ids across both tag lists.</summary>
    public (int OptInStatusId, IReadOnlyList<int> AssignedInfoTagIds) GetState()
    {
        // Bits are rebuilt from the switches alone, so any input bits beyond these three are not
        // returned.
        int bits = 0;
        if (OutSwitch.IsOn) { bits |= (int)OptInStatusEnum.Out; }
        if (TransSwitch.IsOn) { bits |= (int)OptInStatusEnum.Transactional; }
        if (MktgSwitch.IsOn) { bits |= (int)OptInStatusEnum.Marketing; }

        // Chips under a switched-off flavor are dropped even if checked. Assigned ids that match
        // neither flavor never became chips, so they are missing from the result and the caller
        // must keep them if they matter.
        var transIds = TransSwitch.IsOn
            ? ((IReadOnlyList<ChipVM>)TransTags.ItemsSource ?? System.Array.Empty<ChipVM>())
                .Where(c => c.IsSelected)
                .Select(c => c.ChipId)
            : Enumerable.Empty<int>();
        var mktgIds = MktgSwitch.IsOn
            ? ((IReadOnlyList<ChipVM>)MktgTags.ItemsSource ?? System.Array.Empty<ChipVM>())
                .Where(c => c.IsSelected)
                .Select(c => c.ChipId)
            : Enumerable.Empty<int>();

        // Distinct removes the duplicate when a dual-flavor tag is checked in both lists. A tag
        // checked in only one of them is still included.
        return (bits, transIds.Concat(mktgIds).Distinct().ToList());
    }
}
