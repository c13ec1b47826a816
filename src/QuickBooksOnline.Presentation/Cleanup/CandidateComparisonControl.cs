/*
 * Fills a two-column comparison between a cleanup row's source record and one candidate option,
 * works out per-field match flags, and forwards the Apply button press to the host. Load must run
 * for each row and option pair; it sets every display property and then calls Bindings.Update,
 * because these auto-properties raise no change notification of their own.
 */
using System;
using System.Linq;
using System.Net.Http;
using Microsoft.UI.Text;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Navigation;
using Uno.Extensions.Navigation.Regions;
using Galtaro.Shell;
using Galtaro.Shell.Helpers;
using Windows.Storage;
using Windows.Storage.Streams;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Primitives;
using Uno.Extensions;
using Uno.Extensions.Storage;
using Uno.Resizetizer;

using Windows.ApplicationModel;
using Galtaro.Common;

namespace QuickBooksOnline.Presentation.Cleanup;

/// <summary>
/// Side-by-side comparison of a row's source record vs a candidate, with a per-row Apply button.
/// </summary>
public sealed partial class CandidateComparisonControl : UserControl
{
    /// <summary>
    /// Display strings are set only by Load; until it runs they stay null.
    /// </summary>
    public string SourceHeader { get; private set; }
    public string CandidateHeader { get; private set; }
    public string SourceName { get; private set; }
    public string CandidateName { get; private set; }
    public string SourceAddress { get; private set; }
    public string CandidateAddress { get; private set; }
    public string SourcePhone { get; private set; }
    public string CandidatePhone { get; private set; }
    public string SourceEmail { get; private set; }
    public string CandidateEmail { get; private set; }
    public string MatchReasonLabel { get; private set; }
    /// <summary>
    /// Each flag is false when either side is null or empty, so a missing field never shows as a
    /// match.
    /// </summary>
    public bool NameMatch { get; private set; }
    public bool AddressMatch { get; private set; }
    public bool PhoneMatch { get; private set; }
    public bool EmailMatch { get; private set; }

    /// <summary>
    /// Raised with this control as sender, so a host can tell which comparison's Apply was pressed.
    /// </summary>
    public event RoutedEventHandler ApplyClicked;

    public CandidateComparisonControl()
    {
        InitializeComponent();
    }

    public void Load(CleanupRow row, ResolveOption option)
    {
        // The headers swap with the row's side: a QBO source row is compared against an Galtaro
        // candidate, and the other way round.
        SourceHeader = row.IsQboSourceRow ? "QBO Record" : "Galtaro Record";
        CandidateHeader = row.IsQboSourceRow ? "Galtaro Candidate" : "QBO Candidate";
        // The "—" placeholder replaces only null; an empty string passes through and shows blank.
        SourceName = row.ProductName ?? row.QboItemName ?? "—";
        // Address, phone and email prefer the Galtaro field over the QBO one whichever side the
        // row is.
        SourceAddress = row.GaltaroAddress ?? row.QboAddress ?? "—";
        SourcePhone = row.GaltaroPhone ?? row.QboPhone ?? "—";
        SourceEmail = row.GaltaroEmail ?? row.QboEmail ?? "—";
        CandidateName = option.CandidateName ?? "—";
        CandidateAddress = option.CandidateAddress ?? "—";
        CandidatePhone = option.CandidatePhone ?? "—";
        CandidateEmail = option.CandidateEmail ?? "—";

        // Raw values without the placeholder are used for matching, so two "—" fields never
        // compare equal.
        var sourceName = row.ProductName ?? row.QboItemName;
        var sourcePhone = row.GaltaroPhone ?? row.QboPhone;
        var sourceEmail = row.GaltaroEmail ?? row.QboEmail;
        var sourceAddress = row.GaltaroAddress ?? row.QboAddress;

        // Names match when either contains the other, ignoring case; "Acme" against "Acme Supply
        // Co" matches.
        NameMatch = !string.IsNullOrEmpty(sourceName) && !string.IsNullOrEmpty(option.CandidateName)
            && (sourceName.Contains(option.CandidateName, StringComparison.OrdinalIgnoreCase) || option.CandidateName.Contains(sourceName, StringComparison.OrdinalIgnoreCase));
        // Both phones pass through NormalizePhone before comparison, so differently formatted
        // numbers can still match.
        PhoneMatch = !string.IsNullOrEmpty(sourcePhone) && !string.IsNullOrEmpty(option.CandidatePhone)
            && Galtaro.Common.ContactHelpers.NormalizePhone(sourcePhone) == Galtaro.Common.ContactHelpers.NormalizePhone(option.CandidatePhone);
        // Email needs an exact case-insensitive match, with no trimming.
        EmailMatch = !string.IsNullOrEmpty(sourceEmail) && !string.IsNullOrEmpty(option.CandidateEmail)
            && string.Equals(sourceEmail, option.CandidateEmail, StringComparison.OrdinalIgnoreCase);
        // Addresses must match exactly apart from case; extra spacing or abbreviations make them
        // differ.
        AddressMatch = !string.IsNullOrEmpty(sourceAddress) && !string.IsNullOrEmpty(option.CandidateAddress)
            && string.Equals(sourceAddress, option.CandidateAddress, StringComparison.OrdinalIgnoreCase);

        // A null label lets the binding show nothing when the option has no reason.
        MatchReasonLabel = string.IsNullOrEmpty(option.MatchReason) ? null : $"Match: {option.MatchReason}";

        Bindings.Update();
    }

    /// <summary>
    /// Passes on the button's original event args unchanged.
    /// </summary>
    private void ApplyButton_Click(object sender, RoutedEventArgs e) => ApplyClicked?.Invoke(this, e);
}
