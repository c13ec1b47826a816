using System;
using System.Collections.ObjectModel;

namespace QuickBooksOnline.Presentation.Cleanup
{
    public static class MatchStatusFilterExtensions
    {
        /// <summary>
        /// The single status this filter selects, or null if it selects zero or
        /// more than one. Used by the polling path to pick the right QBO query
        /// set without pulling QBO data for statuses the user filtered out.
        /// </summary>
        public static MatchStatus? SoleSelected(this MatchStatusFilter f)
        {
            // A missing filter is treated like one selecting nothing.
            if (f is null) return null;
            MatchStatus? only = null;
            var count = 0;
            // Enumerates every defined MatchStatus value; values that Matches doesn't handle are
            // never counted.
            foreach (var s in Enum.GetValues<MatchStatus>())
            {
                if (!f.Matches(s)) continue;
                only = s;
                // Stops at the second selected status. All() and an all-off filter both give null,
                // so callers must treat null as "zero or many", not as "show everything".
                if (++count > 1) return null;
            }
            // Null when no status was selected; the single status when exactly one was.
            return count == 1 ? only : null;
        }
    }

    /// <summary>
    /// Multi-select filter for the cleanup grid stage. Each meaningful status has its own
    /// toggle; a row is shown when its status's flag is true. Independent booleans (rather
    /// than a single enum) because "Matched + NeedsLink" is a real useful selection that an
    /// enum can't express.
    /// </summary>
    public sealed record MatchStatusFilter(
        bool Matched,
        bool Mismatched,
        bool NeedsLink,
        bool Ambiguous,
        bool NotInQbo,
        bool NotInGaltaro,
        bool StaleLink,
        bool InactiveInQbo)
    {
        /// <summary>
        /// With enabled false, the filter hides every row.
        /// </summary>
        public static MatchStatusFilter All(bool enabled = true) =>
            new(enabled, enabled, enabled, enabled, enabled, enabled, enabled, enabled);

        /// <summary>
        /// Filter pre-configured to show only the given status — everything else off.
        /// </summary>
        public static MatchStatusFilter Sole(MatchStatus status) =>
            All(enabled: false).With(status, true);

        /// <summary>
        /// Any status without an arm here is rejected by every filter, including All(), so rows
        /// with such a status are never shown until a case is added.
        /// </summary>
        public bool Matches(MatchStatus s) => s switch
        {
            MatchStatus.Matched => Matched,
            MatchStatus.Mismatched => Mismatched,
            MatchStatus.NeedsLink => NeedsLink,
            MatchStatus.Ambiguous => Ambiguous,
            MatchStatus.NotInQbo => NotInQbo,
            MatchStatus.NotInGaltaro => NotInGaltaro,
            MatchStatus.StaleLink => StaleLink,
            MatchStatus.InactiveInQbo => InactiveInQbo,
            _ => false,
        };

        /// <summary>
        /// A status without an arm returns this filter unchanged, so Sole on such a status yields
        /// an all-off filter that shows nothing.
        /// </summary>
        public MatchStatusFilter With(MatchStatus s, bool v) => s switch
        {
            MatchStatus.Matched => this with { Matched = v },
            MatchStatus.Mismatched => this with { Mismatched = v },
            MatchStatus.NeedsLink => this with { NeedsLink = v },
            MatchStatus.Ambiguous => this with { Ambiguous = v },
            MatchStatus.NotInQbo => this with { NotInQbo = v },
            MatchStatus.NotInGaltaro => this with { NotInGaltaro = v },
            MatchStatus.StaleLink => this with { StaleLink = v },
            MatchStatus.InactiveInQbo => this with { InactiveInQbo = v },
            _ => this,
        };
    }

    /// <summary>
    /// One thing a user can do about a mismatched pair. Built by ResolveOptionBuilder.
    /// </summary>
    /// <param name="Label">Display text in the combo box.</param>
    /// <param name="Kind">Which action to execute.</param>
    /// <param name="QboItemId">Target QBO item id for LinkExisting / UpdateQboFields.</param>
    /// <param name="ProductCompanyId">Target Galtaro id for relink / toggle actions.</param>
    /// <param name="Enabled">False hides this option from the dropdown entirely.</param>
    public sealed record ResolveOption(
        string Label,
        ResolveActionKind Kind,
        string? QboItemId = null,
        int? ProductCompanyId = null,
        bool Enabled = true,
        string? CandidateName = null,
        string? CandidatePhone = null,
        string? CandidateEmail = null,
        string? CandidateAddress = null,
        string? MatchReason = null)
    {
        /// <summary>
        /// True when this option carries contact details for a side-by-side
        /// candidate comparison (AlreadyLinkedUnsynced paths). The preview panel
        /// shows the comparison instead of probing QBO by id.
        /// </summary>
        public bool HasCandidateDetails => CandidateName != null;

        /// <summary>
        /// QBO item name to highlight in the preview (relink target). Null →
        /// the row highlights its own QBO name (update target).
        /// </summary>
        public string? HighlightSource { get; init; }
    }

    /// <summary>
    /// View-model for one row of the cleanup grid: Galtaro-side and QBO-side data,
    /// the resolve options and the row's resolve state.
    /// </summary>
    public sealed class CleanupRow : System.ComponentModel.INotifyPropertyChanged
    {
        public CleanupRow(
            CleanupEntityType entityType,
            int? productCompanyId,
            int? productId,
            string? productName,
            string? productSku,
            string? productDescription,
            int? productStatusId,
            string? partNumber,
            string? parentPartNumber,
            string? productStatusName,
            string? linkedAccountingId,
            string? qboItemId,
            string? qboItemName,
            string? qboItemSku,
            string? qboItemDescription,
            bool qboItemExists,
            bool qboItemActive,
            string? mismatchReason,
            MatchStatus status,
            ObservableCollection<ResolveOption> options,
            ResolveOption defaultOption,
            MatchQuality bestMatchQuality = MatchQuality.None)
        {
            EntityType = entityType;
            ProductCompanyId = productCompanyId;
            ProductId = productId;
            ProductName = productName;
            ProductSku = productSku;
            ProductDescription = productDescription;
            ProductStatusId = productStatusId;
            PartNumber = partNumber;
            ParentPartNumber = parentPartNumber;
            ProductStatusName = productStatusName;
            LinkedAccountingId = linkedAccountingId;
            QboItemId = qboItemId;
            QboItemName = qboItemName;
            QboItemSku = qboItemSku;
            QboItemDescription = qboItemDescription;
            QboItemExists = qboItemExists;
            QboItemActive = qboItemActive;
            MismatchReason = mismatchReason;
            // Backing fields are set directly so that no PropertyChanged fires before the row is
            // bound.
            _status = status;
            Options = options;
            // Taken as given and not checked against Options; SelectedOption can later be set to
            // null.
            _selectedOption = defaultOption;
            BestMatchQuality = bestMatchQuality;
        }
        /// <summary>
        /// Tier the relink-by-name suggestion came in on (Identity/Strong/Weak).
        /// Already encoded in the option ordering; surfaced here so the UI can
        /// colour the option label based on how confident the match is.
        /// </summary>
        public MatchQuality BestMatchQuality { get; }
        public CleanupEntityType EntityType { get; }

        // Galtaro-side data (may be null for QBO-only rows)
        public int? ProductCompanyId { get; }
        public int? ProductId { get; }
        public string? ProductName { get; }
        public string? ProductSku { get; }
        public string? ProductDescription { get; }
        public int? ProductStatusId { get; }
        public string? PartNumber { get; }
        public string? ParentPartNumber { get; }
        public string? ProductStatusName { get; }
        public string? LinkedAccountingId { get; }

        // QBO-side data
        public string? QboItemId { get; }
        public string? QboItemName { get; }
        public string? QboItemSku { get; }
        public string? QboItemDescription { get; }
        public bool QboItemExists { get; }
        public bool QboItemActive { get; }

        public string? MismatchReason { get; }

        private MatchStatus _status;
        public MatchStatus Status
        {
            get => _status;
            set
            {
                if (_status == value) return;
                _status = value;
                OnPropertyChanged(nameof(Status));
                // StatusLabel and StatusBrushKey are computed from Status, so bindings to them
                // must be told as well.
                OnPropertyChanged(nameof(StatusLabel));
                OnPropertyChanged(nameof(StatusBrushKey));
            }
        }

        public ObservableCollection<ResolveOption> Options { get; }

        private ResolveOption? _selectedOption;
        /// <summary>Currently-chosen combo entry. Null when there are no options
        /// (perfect match) or the user has cleared the selection explicitly.</summary>
        public ResolveOption? SelectedOption
        {
            get => _selectedOption;
            set
            {
                // Reference equality, not record equality: assigning a new ResolveOption with the
                // same values as the current one still counts as a change and raises
                // notifications, so the combo box rebinding to a rebuilt option list is not
                // swallowed.
                if (ReferenceEquals(_selectedOption, value)) return;
                _selectedOption = value;
                OnPropertyChanged(nameof(SelectedOption));
                OnPropertyChanged(nameof(CanResolve));
            }
        }

        private bool _isResolved;
        public bool IsResolved
        {
            get => _isResolved;
            set
            {
                if (_isResolved == value) return;
                _isResolved = value;
                OnPropertyChanged(nameof(IsResolved));
                // CanResolve and RowOpacity both read IsResolved.
                OnPropertyChanged(nameof(CanResolve));
                OnPropertyChanged(nameof(RowOpacity));
            }
        }

        private bool _isDismissed;
        public bool IsDismissed
        {
            get => _isDismissed;
            set
            {
                if (_isDismissed == value) return;
                _isDismissed = value;
                OnPropertyChanged(nameof(IsDismissed));
                // Dismissal only dims the row; it doesn't change CanResolve.
                OnPropertyChanged(nameof(RowOpacity));
            }
        }

        private bool _isResolving;
        public bool IsResolving
        {
            get => _isResolving;
            set
            {
                if (_isResolving == value) return;
                _isResolving = value;
                OnPropertyChanged(nameof(IsResolving));
                // Keeps the XAML inverse binding in step.
                OnPropertyChanged(nameof(IsNotResolving));
            }
        }

        /// <summary>Convenience inverse for XAML bindings (the toolkit Loading
        /// control's IsExecuting slot doesn't have a built-in inverter).</summary>
        public bool IsNotResolving => !IsResolving;

        /// <summary>
        /// False once resolved, with no selection, with a disabled option, or with a None action.
        /// Each property it reads raises CanResolve when it changes.
        /// </summary>
        public bool CanResolve => !IsResolved
                                  && SelectedOption is { Enabled: true } opt
                                  && opt.Kind != ResolveActionKind.None;

        /// <summary>
        /// Resolved and dismissed rows are dimmed the same way.
        /// </summary>
        public double RowOpacity => (IsResolved || IsDismissed) ? 0.5 : 1.0;

        /// <summary>
        /// A status without a label shows its enum name.
        /// </summary>
        public string StatusLabel => Status switch
        {
            MatchStatus.Matched         => "Matched",
            MatchStatus.Mismatched      => "Mismatched",
            MatchStatus.NeedsLink       => "Needs Link",
            MatchStatus.Ambiguous       => "Ambiguous",
            MatchStatus.NotInQbo        => "Not in QBO",
            MatchStatus.NotInGaltaro     => "Not in Galtaro",
            MatchStatus.StaleLink        => "Stale Link",
            MatchStatus.InactiveInQbo    => "Inactive in QBO",
            _                           => Status.ToString(),
        };
        /// <summary>
        /// NotInQbo and NotInGaltaro use the secondary text brush, so they appear neutral rather
        /// than coloured.
        /// </summary>
        public string StatusBrushKey => Status switch
        {
            MatchStatus.Matched         => "SystemFillColorSuccessBrush",
            MatchStatus.Mismatched      => "SystemFillColorCautionBrush",
            MatchStatus.StaleLink       => "SystemFillColorCriticalBrush",
            MatchStatus.InactiveInQbo   => "SystemFillColorCautionBrush",
            MatchStatus.NeedsLink       => "SystemFillColorAttentionBrush",
            MatchStatus.Ambiguous       => "SystemFillColorAttentionBrush",
            _                           => "TextFillColorSecondaryBrush",
        };

        /// <summary>
        /// The Galtaro-side identifier for display in the grid.
        /// "PARENTPARTNUMBER:PARTNUMBER" when both are present (matches the QBO FullyQualifiedName format),
        /// otherwise the raw PartNumber, falling back to the SKU.
        /// </summary>
        public string GaltaroIdentifier
        {
            get
            {
                // Needs both parts non-empty. Parent "1000" and part "A12" give "1000:A12".
                // Otherwise PartNumber, then SKU. An empty SKU string is returned as is; only a
                // null SKU becomes "—".
                if (!string.IsNullOrEmpty(ParentPartNumber) && !string.IsNullOrEmpty(PartNumber))
                    return $"{ParentPartNumber}:{PartNumber}";
                return !string.IsNullOrEmpty(PartNumber) ? PartNumber : ProductSku ?? "—";
            }
        }

        /// <summary>
        /// Galtaro column header. Products: e.g. "(123) SKU [1000000001]:[Sample Item]"
        /// — product id, product SKU, parent part number, product name.
        /// Other types: "(id) name"; empty for QBO source rows.
        /// </summary>
        public string GaltaroHeader
        {
            get
            {
                switch (EntityType)
                {
                    case CleanupEntityType.Items:
                    {
                        // Products rows always get a header, even when IsQboSourceRow is set. The
                        // ?? fallbacks only replace nulls. Id 123, SKU "X1", no parent and name
                        // "Widget" give "(123) X1 [—]:[Widget]".
                        var id = ProductId?.ToString() ?? "?";
                        var sku = ProductSku ?? "—";
                        var cust = ParentPartNumber ?? "—";
                        var name = ProductName ?? "—";
                        return $"({id}) {sku} [{cust}]:[{name}]";
                    }
                    default:
                    {
                        // QBO source rows have no Galtaro side, so the column stays blank rather
                        // than showing "(?) —".
                        if (IsQboSourceRow) return string.Empty;
                        var id = ProductCompanyId?.ToString() ?? "?";
                        return $"({id}) {ProductName ?? "—"}";
                    }
                }
            }
        }

        /// <summary>
        /// Customers Galtaro column click: routes to
        /// CustomerDetailsEdit / ProductCompanyDetailsEdit / VendorDetailsEdit via
        /// NavigationHelper.NavigateToCustomerMaintenance. 0 disables the binding
        /// for rows that have no ProductCompanyId (e.g. QBO-source rows).
        /// </summary>
        public int GaltaroEntityId => ProductCompanyId ?? 0;
        /// <summary>
        /// Only customer rows with a positive id can navigate; a missing id maps to 0 and is
        /// blocked here.
        /// </summary>
        public bool CanJumpToGaltaro => EntityType == CleanupEntityType.Customers && GaltaroEntityId > 0;

        public string? BestCandidateName { get; init; }
        public string? BestMatchReason { get; init; }

        /// <summary>
        /// Name highlighted in the customer preview. Prefers the best-match QBO
        /// suggestion whenever one exists; falls back to the row's own QBO item name
        /// when there's no suggestion.
        /// </summary>
        public string? HighlightCompare => BestCandidateName ?? QboItemName;

        // Contact details for the side-by-side preview, populated by the polling
        // joins for Customers rows. Null when the source has no value (e.g. the
        // Galtaro Customers grid doesn't carry phone/email/address — VendorAddress
        // is joined from Vendor when present).
        public string? GaltaroPhone { get; init; }
        public string? GaltaroEmail { get; init; }
        public string? GaltaroAddress { get; init; }
        public string? QboPhone { get; init; }
        public string? QboEmail { get; init; }
        public string? QboAddress { get; init; }

        /// <summary>Loose name match: identity or substring either way.</summary>
        public bool NameMatches =>
            EntityType != CleanupEntityType.Items &&
            !string.IsNullOrEmpty(ProductName) && !string.IsNullOrEmpty(QboItemName) &&
            (string.Equals(ProductName, QboItemName, StringComparison.OrdinalIgnoreCase) ||
             ProductName.Contains(QboItemName, StringComparison.OrdinalIgnoreCase) ||
             QboItemName.Contains(ProductName, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Both sides must be present. Two missing numbers never count as a match. Values are
        /// compared only after NormalizePhone.
        /// </summary>
        public bool PhoneMatches => !string.IsNullOrEmpty(GaltaroPhone) && !string.IsNullOrEmpty(QboPhone) &&
            Galtaro.Common.ContactHelpers.NormalizePhone(GaltaroPhone) == Galtaro.Common.ContactHelpers.NormalizePhone(QboPhone);

        /// <summary>
        /// Exact case-insensitive comparison, so differences in spacing or punctuation count as a
        /// mismatch.
        /// </summary>
        public bool EmailMatches => !string.IsNullOrEmpty(GaltaroEmail) && !string.IsNullOrEmpty(QboEmail) &&
            string.Equals(GaltaroEmail, QboEmail, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Exact case-insensitive text match; no address normalisation is applied.
        /// </summary>
        public bool AddressMatches => !string.IsNullOrEmpty(GaltaroAddress) && !string.IsNullOrEmpty(QboAddress) &&
            string.Equals(GaltaroAddress, QboAddress, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Tests for null, not empty, so an empty string from a join still counts as contact data
        /// being present.
        /// </summary>
        public bool HasGaltaroContact => GaltaroPhone != null || GaltaroEmail != null || GaltaroAddress != null;
        public bool HasQboContact => QboPhone != null || QboEmail != null || QboAddress != null;

        /// <summary>Marks a row as a QBO-side entry (the synthesised "not in Galtaro" rows). Drives the
        /// per-row idle text in the Customers column: "needs custom" / "needs standard" / "needs update"
        /// instead of the row's first ResolveOption label, which would otherwise show internal Galtaro
        /// relink copy to the user.</summary>
        public bool IsQboSourceRow { get; init; }

        public string QboItemActiveLabel
        {
            get
            {
                // With no QBO item, QboItemActive is ignored.
                if (!QboItemExists) return "—";
                return QboItemActive ? "Active" : "Inactive";
            }
        }
        public bool HasResolveOptions => Options.Count > 0;

        /// <summary>
        /// Depends only on Options being empty, not on Status.
        /// </summary>
        public bool IsCleanMatch => !HasResolveOptions;

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        private void OnPropertyChanged(string name) =>
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
    }
}
