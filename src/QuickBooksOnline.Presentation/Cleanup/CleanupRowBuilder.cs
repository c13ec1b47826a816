/*
 * Each Build overload walks one match report in a fixed section order (matched, then Galtaro-only,
 * then QBO-only where the report has it) and turns every entry into one row holding a status, an
 * observable list of resolve options and at most one preselected default. Item entries go through
 * their own builders, which also handle bundles and shared links. Customer, vendor and tax-code
 * entries are first projected into candidate tuples, then passed to one of three generic option
 * builders, and finally to MakeRow. Customer rows get one more pass that copies candidate contact
 * details into their Apply options. No state is kept between calls, and each call allocates new
 * lists and option collections.
 */
using System.Collections.ObjectModel;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.Cleanup;

/// <summary>
/// Converts a raw preview response into the typed, observable
/// <see cref="CleanupRow"/>s the table binds to. The server speaks polymorphic
/// DTOs; the table binds typed collections. This
/// is the bridge. Status/default are computed here so the grid and the detail
/// pane read the same decision — change it once.
/// </summary>
internal static class CleanupRowBuilder
{
    // ------------------------------------------------------------ Items
    public static IReadOnlyList<CleanupRow> Build(
        QboItemMatchReportDto report,
        IReadOnlyDictionary<int, string> productStatusNames)
    {
        // Rows are appended section by section, so the returned list runs matched, then
        // Galtaro-only, then QBO-only. An empty report yields an empty list, not null.
        var rows = new List<CleanupRow>();

        // The status-name dictionary goes only to the builders whose rows have a Galtaro product,
        // because only those rows have a product status to resolve.
        foreach (var m in report.Matched)
            rows.Add(BuildItemMatched(m, productStatusNames));

        foreach (var x in report.GaltaroOnly)
            rows.Add(BuildItemGaltaroOnly(x, productStatusNames));

        // QBO-only item rows have no Galtaro product, so they are built without the status
        // dictionary.
        foreach (var q in report.QboOnly)
            rows.Add(BuildItemQboOnly(q));

        return rows;
    }

    // ------------------------------------------------------------ Customers
    public static IReadOnlyList<CleanupRow> Build(QboCustomerMatchReportDto report)
    {
        // Customer reports are read for matched and QBO-only entries only, so this overload never
        // produces a Galtaro-only customer row.
        var rows = new List<CleanupRow>();
        foreach (var m in report.Matched) rows.Add(BuildCustomerMatched(m));
        foreach (var q in report.QboOnly) rows.Add(BuildCustomerQboOnly(q));
        return rows;
    }

    // ------------------------------------------------------------ Vendors
    public static IReadOnlyList<CleanupRow> Build(QboVendorMatchReportDto report)
    {
        // Same three-section order as the item overload, but each row is built by the generic
        // option builders instead of item-specific logic.
        var rows = new List<CleanupRow>();
        foreach (var m in report.Matched) rows.Add(BuildVendorMatched(m));
        foreach (var x in report.GaltaroOnly) rows.Add(BuildVendorGaltaroOnly(x));
        foreach (var q in report.QboOnly) rows.Add(BuildVendorQboOnly(q));
        return rows;
    }

    // ------------------------------------------------------------ Tax Codes
    public static IReadOnlyList<CleanupRow> Build(QboTaxCodeMatchReportDto report)
    {
        // Tax codes follow the vendor pattern section for section.
        var rows = new List<CleanupRow>();
        foreach (var m in report.Matched) rows.Add(BuildTaxCodeMatched(m));
        foreach (var x in report.GaltaroOnly) rows.Add(BuildTaxCodeGaltaroOnly(x));
        foreach (var q in report.QboOnly) rows.Add(BuildTaxCodeQboOnly(q));
        return rows;
    }

    // ------------------------------------------------------------ helpers

    /// <summary>Name for a Product's current status, or null when unresolvable.</summary>
    private static string? StatusName(
        IReadOnlyDictionary<int, string> dict, int id)
        => dict.TryGetValue(id, out var name) ? name : null;

    /// <summary>
    /// Only the fully-qualified exact rank maps to Exact. Every other rank value maps to Partial.
    /// </summary>
    private static MatchQuality ItemQuality(QboItemMatchRank rank)
        => rank == QboItemMatchRank.ExactFullyQualified ? MatchQuality.Exact : MatchQuality.Partial;

    /// <summary>
    /// Generic over the customer, vendor and tax-code rank enums. The rank's underlying integer is
    /// compared with 1: that value maps to Exact and any other value maps to Partial. Renumbering
    /// one of those enums therefore changes which rank reads as Exact.
    /// </summary>
    private static MatchQuality NameQuality<TRank>(TRank rank) where TRank : struct, Enum
        => Convert.ToInt32(rank) == 1 ? MatchQuality.Exact : MatchQuality.Partial;

    /// <summary>
    /// Gives the user-facing text for why a customer candidate matched. Any rank not listed here
    /// yields null, and the row or option then gets no reason text.
    /// </summary>
    private static string? CustomerMatchReason(QboCustomerMatchRank rank) => rank switch
    {
        QboCustomerMatchRank.ExactName => "Exact name",
        QboCustomerMatchRank.PartialName => "Partial name",
        QboCustomerMatchRank.ExactContact => "Contact match",
        _ => null,
    };

    // ------------------------------------------------------------ item rows
    //
    // Gone = stale link. Bundle = an item link QBO can't actually use — flagged
    // as a mismatch with a repair action. A shared link is surfaced as extra information.

    private static CleanupRow BuildItemMatched(
        QboItemMatchedDto m, IReadOnlyDictionary<int, string> statusNames)
    {
        // Assigned in exactly one branch of the chain below. The compiler's definite-assignment
        // check flags any new branch that forgets to set it.
        MatchStatus status;
        var options = new ObservableCollection<ResolveOption>();
        // Stays null unless a branch picks one. A null default leaves the user to choose an action
        // explicitly.
        ResolveOption? defaultOption = null;

        // An unusable QBO item (bundle) gets "Clear link" as its default.
        var bestQuality = m.Candidates.Count > 0
            ? ItemQuality(m.Candidates[0].Rank)
            : MatchQuality.None;

        // Copied into a local so the branches and the shared-link note can replace or extend it.
        // It stays the server's text unless the bundle branch or a shared link changes it.
        var mismatchReason = m.MismatchReason;

        // The bundle check runs first. A bundle link is therefore reported as Mismatched with a
        // Clear default even when the item is also missing, flagged as mismatched, or inactive.
        // Moving this check later would let those branches win.
        if (m.QboItemIsBundle)
        {
            status = MatchStatus.Mismatched;
            // For bundles the server's mismatch reason is replaced, not appended to.
            mismatchReason =
                "Linked to a QuickBooks BUNDLE, which can't be used on an invoice line. " +
                "Unlink it, then rename either the Galtaro part number or the QuickBooks bundle — " +
                "QuickBooks won't allow an item and a bundle to share a name.";

            var clear = new ResolveOption(
                Label: "Clear link",
                Kind: ResolveActionKind.Clear,
                ProductCompanyId: m.ProductCompanyId);
            options.Add(clear);
            // Clear is the only option offered here, so preselecting it lets the row be resolved
            // with no further choice.
            defaultOption = clear;
        }
        else if (!m.QboItemExists)
        {
            // The linked QBO item no longer exists. This is checked before HasMismatch, so a stale
            // link is never shown as a plain mismatch.
            status = MatchStatus.StaleLink;
            // Adds one re-link option per candidate, in the order the server sent them. Each
            // option pairs that candidate's QBO id with this product.
            foreach (var cand in m.Candidates)
            {
                options.Add(new ResolveOption(
                    Label: $"Re-link to QBO: {DisplayQbo(cand.QboItemName, cand.QboItemSku, cand.QboItemId)}",
                    Kind: ResolveActionKind.Apply,
                    QboItemId: cand.QboItemId,
                    ProductCompanyId: m.ProductCompanyId));
            }
            var clear = new ResolveOption(
                Label: "Clear link",
                Kind: ResolveActionKind.Clear,
                ProductCompanyId: m.ProductCompanyId);
            // Clear is appended after the candidates, so it is always last in the list.
            options.Add(clear);
            // With no candidates, Clear is the only option and becomes the default; otherwise the
            // first candidate is preselected. Example: candidates A and B give [Re-link A, Re-link
            // B, Clear link], with Re-link A as the default.
            defaultOption = options.Count == 1 ? clear : options[0];
        }
        else if (m.HasMismatch)
        {
            // Offers the same re-link and clear actions as the stale branch but leaves the default
            // null.
            status = MatchStatus.Mismatched;
            // Repair only — no defaultOption. Linking is not our call.
            foreach (var cand in m.Candidates)
            {
                options.Add(new ResolveOption(
                    Label: $"Re-link to QBO: {DisplayQbo(cand.QboItemName, cand.QboItemSku, cand.QboItemId)}",
                    Kind: ResolveActionKind.Apply,
                    QboItemId: cand.QboItemId,
                    ProductCompanyId: m.ProductCompanyId));
            }
            options.Add(new ResolveOption(
                Label: "Clear link",
                Kind: ResolveActionKind.Clear,
                ProductCompanyId: m.ProductCompanyId));
        }
        else if (!m.QboItemActive)
        {
            // Reached only when the item exists, is not a bundle, has no mismatch and is inactive.
            // Both options are offered, with no default.
            status = MatchStatus.InactiveInQbo;
            // Keep link carries Kind None, so no link action is attached to choosing it.
            options.Add(new ResolveOption(
                Label: "Keep link",
                Kind: ResolveActionKind.None,
                ProductCompanyId: m.ProductCompanyId));
            options.Add(new ResolveOption(
                Label: "Clear link",
                Kind: ResolveActionKind.Clear,
                ProductCompanyId: m.ProductCompanyId));
        }
        else
        {
            // A healthy link gets an empty option list and no default.
            status = MatchStatus.Matched;
        }

        // Shared links — surfaced as information appended to the mismatch reason.
        if (m.SharedWithProductCount > 0)
        {
            // Server-supplied product names are preferred; when that list is null or empty, only
            // the count is shown. Example: a count of 2 with no names gives "Also linked to this
            // QuickBooks item: 2 other product(s). Sales for all of them roll up together."
            var names = m.SharedWithProductNames is { Count: > 0 } ns
                ? string.Join(", ", ns)
                : $"{m.SharedWithProductCount} other product(s)";
            var note =
                $"Also linked to this QuickBooks item: {names}. " +
                "Sales for all of them roll up together.";
            // The note is added whatever status was chosen above, so even a Matched row can carry
            // reason text. An existing reason is kept, and the note follows it after one space.
            mismatchReason = string.IsNullOrWhiteSpace(mismatchReason)
                ? note
                : $"{mismatchReason} {note}";
        }

        // Both linkedAccountingId and qboItemId are set from the current link's QBO id. The
        // product status id is resolved to a name here, which is null when the dictionary lacks
        // that id.
        return new CleanupRow(
            entityType: CleanupEntityType.Items,
            productCompanyId: m.ProductCompanyId,
            productId: m.ProductId,
            productName: m.ProductName,
            productSku: m.ProductSku,
            productDescription: m.ProductDescription,
            productStatusId: m.ProductStatusId,
            partNumber: m.PartNumber,
            parentPartNumber: m.ParentPartNumber,
            productStatusName: StatusName(statusNames, m.ProductStatusId),
            linkedAccountingId: m.QboItemId,
            qboItemId: m.QboItemId,
            qboItemName: m.QboItemName,
            qboItemSku: m.QboItemSku,
            qboItemDescription: m.QboItemDescription,
            qboItemExists: m.QboItemExists,
            qboItemActive: m.QboItemActive,
            mismatchReason: mismatchReason,
            status: status,
            options: options,
            defaultOption: defaultOption,
            bestMatchQuality: bestQuality);
    }

    /// <summary>
    /// Builds a row for a Galtaro product with no QBO link. The number of QBO candidates alone
    /// decides the status and options.
    /// </summary>
    private static CleanupRow BuildItemGaltaroOnly(
        QboItemGaltaroOnlyDto x, IReadOnlyDictionary<int, string> statusNames)
    {
        MatchStatus status;
        var options = new ObservableCollection<ResolveOption>();
        ResolveOption? defaultOption = null;

        // Quality comes from the first candidate's rank, or None when there are no candidates.
        var bestQuality = x.Candidates.Count > 0
            ? ItemQuality(x.Candidates[0].Rank)
            : MatchQuality.None;

        // With no candidates, the only option is a disabled create action, so the row has nothing
        // selectable and no default.
        if (x.Candidates.Count == 0)
        {
            status = MatchStatus.NotInQbo;
            options.Add(new ResolveOption(
                Label: "Add to QBO (coming soon)",
                Kind: ResolveActionKind.CreateInQbo,
                Enabled: false,
                ProductCompanyId: x.ProductCompanyId));
        }
        else if (x.Candidates.Count == 1)
        {
            // A single candidate is treated as unambiguous and preselected as the default link.
            status = MatchStatus.NeedsLink;
            var c = x.Candidates[0];
            var opt = new ResolveOption(
                Label: $"Link to QBO: {DisplayQbo(c.QboItemName, c.QboItemSku, c.QboItemId)}",
                Kind: ResolveActionKind.Apply,
                QboItemId: c.QboItemId,
                ProductCompanyId: x.ProductCompanyId);
            options.Add(opt);
            defaultOption = opt;
        }
        else
        {
            // With several candidates, each becomes a link option and none is preselected.
            status = MatchStatus.Ambiguous;
            foreach (var c in x.Candidates)
            {
                options.Add(new ResolveOption(
                    Label: $"Link to QBO: {DisplayQbo(c.QboItemName, c.QboItemSku, c.QboItemId)}",
                    Kind: ResolveActionKind.Apply,
                    QboItemId: c.QboItemId,
                    ProductCompanyId: x.ProductCompanyId));
            }
        }

        // All QBO-side fields are null or false because no link exists, so the row is identified
        // by the product alone.
        return new CleanupRow(
            entityType: CleanupEntityType.Items,
            productCompanyId: x.ProductCompanyId,
            productId: x.ProductId,
            productName: x.ProductName,
            productSku: x.ProductSku,
            productDescription: x.ProductDescription,
            productStatusId: x.ProductStatusId,
            partNumber: x.PartNumber,
            parentPartNumber: x.ParentPartNumber,
            productStatusName: StatusName(statusNames, x.ProductStatusId),
            linkedAccountingId: null,
            qboItemId: null,
            qboItemName: null,
            qboItemSku: null,
            qboItemDescription: null,
            qboItemExists: false,
            qboItemActive: false,
            mismatchReason: null,
            status: status,
            options: options,
            defaultOption: defaultOption,
            bestMatchQuality: bestQuality);
    }

    /// <summary>
    /// A row from the QBO side. The Galtaro fields stay null, and qboItemId stays null because no
    /// link exists yet. The QBO id travels in qboId and in each option's qboItemId.
    /// </summary>
    private static CleanupRow BuildItemQboOnly(QboItemUnmatchedDto q)
    {
        // Mirrors BuildItemGaltaroOnly from the QBO side. The candidates are Galtaro products, and
        // each link option pairs this QBO item's id with a candidate's productCompanyId. The row
        // itself carries this QBO item's id in qboItemId, while linkedAccountingId stays null.
        MatchStatus status;
        var options = new ObservableCollection<ResolveOption>();
        ResolveOption? defaultOption = null;

        var bestQuality = q.Candidates.Count > 0
            ? ItemQuality(q.Candidates[0].Rank)
            : MatchQuality.None;

        if (q.Candidates.Count == 0)
        {
            status = MatchStatus.NotInGaltaro;
            // There is no productCompanyId because the record does not exist in Galtaro yet.
            options.Add(new ResolveOption(
                Label: "Add to Galtaro (coming soon)",
                Kind: ResolveActionKind.CreateInGaltaro,
                Enabled: false));
        }
        else if (q.Candidates.Count == 1)
        {
            status = MatchStatus.NeedsLink;
            var c = q.Candidates[0];
            // The label shows the Galtaro product's name or SKU, never an id.
            var opt = new ResolveOption(
                Label: $"Link to Galtaro: {DisplayGaltaro(c.ProductName, c.ProductSku)}",
                Kind: ResolveActionKind.Apply,
                QboItemId: q.QboItemId,
                ProductCompanyId: c.ProductCompanyId);
            options.Add(opt);
            defaultOption = opt;
        }
        else
        {
            status = MatchStatus.Ambiguous;
            foreach (var c in q.Candidates)
            {
                options.Add(new ResolveOption(
                    Label: $"Link to Galtaro: {DisplayGaltaro(c.ProductName, c.ProductSku)}",
                    Kind: ResolveActionKind.Apply,
                    QboItemId: q.QboItemId,
                    ProductCompanyId: c.ProductCompanyId));
            }
        }

        // The display name falls back to the fully-qualified name when the plain name is null.
        // qboItemExists is fixed to true because the entry was read from QBO.
        return new CleanupRow(
            entityType: CleanupEntityType.Items,
            productCompanyId: null,
            productId: null,
            productName: null,
            productSku: null,
            productDescription: null,
            productStatusId: null,
            partNumber: null,
            parentPartNumber: null,
            productStatusName: null,
            linkedAccountingId: null,
            qboItemId: q.QboItemId,
            qboItemName: q.QboItemName ?? q.QboItemFullyQualifiedName,
            qboItemSku: q.QboItemSku,
            qboItemDescription: q.QboItemDescription,
            qboItemExists: true,
            qboItemActive: q.QboItemActive,
            mismatchReason: null,
            status: status,
            options: options,
            defaultOption: defaultOption,
            bestMatchQuality: bestQuality)
        { IsQboSourceRow = true };
    }

    // ------------------------------------------------------------ Customer rows

    private static CleanupRow BuildCustomerMatched(QboCustomerMatchedDto m)
    {
        // Customer candidates are projected into (id, display name, no SKU) tuples, with the QBO
        // id used as the display name when a candidate has none. The generic builder then picks
        // the status, options and default from the link's health.
        var (status, options, defaultOption) = BuildMatchedOptions(
            m.QboCustomerExists, m.HasMismatch, m.QboCustomerActive,
            m.Candidates.Select(c => (c.QboCustomerId, c.QboDisplayName ?? c.QboCustomerId, (string?)null)).ToList(),
            m.CustomerId, m.MismatchReason);

        var bestQuality = m.Candidates.Count > 0
            ? NameQuality(m.Candidates[0].Rank)
            : MatchQuality.None;

        // May be null even when a candidate exists, because the top candidate's display name is
        // taken without the id fallback that the labels use.
        var bestName = m.Candidates.Count > 0 ? m.Candidates[0].QboDisplayName : null;
        var bestReason = m.Candidates.Count > 0 ? CustomerMatchReason(m.Candidates[0].Rank) : null;

        // Runs after the generic builder so it can find the Apply options that builder made and
        // attach contact details to them. The Confirm Match option added below is added later and
        // never enriched.
        EnrichCustomerOptions(options, m.Candidates, m.CustomerName);

        // Mismatched rows: offer to accept the suggested QBO customer as the link.
        if (status == MatchStatus.Mismatched)
        {
            // Confirm Match carries only the Galtaro customer id, with no QBO id. It is added only
            // for Mismatched rows, after the re-link and clear options.
            options.Add(new ResolveOption(
                Label: "Confirm Match",
                Kind: ResolveActionKind.ConfirmMatch,
                ProductCompanyId: m.CustomerId));
        }

        // The row's reason is the server's mismatch text as given, since customers have no
        // shared-link note. Contact fields for both sides, plus the top candidate's name and match
        // reason, pass through to the row's extra properties.
        return MakeRow(
            entityType: CleanupEntityType.Customers, galtaroId: m.CustomerId,
            galtaroName: m.CustomerName, galtaroSku: null,
            qboId: m.QboCustomerId, qboName: m.QboDisplayName, qboDescription: null,
            qboExists: m.QboCustomerExists, qboActive: m.QboCustomerActive,
            mismatchReason: m.MismatchReason,
            status: status, options: options, defaultOption: defaultOption,
            bestMatchQuality: bestQuality,
            galtaroPhone: m.GaltaroPhone, galtaroEmail: m.GaltaroEmail, galtaroAddress: m.GaltaroAddress,
            qboPhone: m.QboPhone, qboEmail: m.QboEmail, qboAddress: m.QboAddress,
            bestCandidateName: bestName, bestMatchReason: bestReason);
    }

    /// <summary>
    /// Builds a row for a QBO customer with no Galtaro link. The candidates are Galtaro customers,
    /// and a candidate with no name is labelled with a dash.
    /// </summary>
    private static CleanupRow BuildCustomerQboOnly(QboCustomerUnmatchedDto q)
    {
        var (status, options, defaultOption) = BuildQboOnlyOptions(
            q.Candidates.Select(c => (c.CustomerId, c.CustomerName ?? "—")).ToList(),
            q.QboCustomerId, "Customer");

        var bestQuality = q.Candidates.Count > 0
            ? NameQuality(q.Candidates[0].Rank)
            : MatchQuality.None;

        // Taken from the first candidate, like the quality. It is null when there are no
        // candidates or the top one has no name.
        var bestName = q.Candidates.Count > 0 ? q.Candidates[0].CustomerName : null;
        var bestReason = q.Candidates.Count > 0 ? CustomerMatchReason(q.Candidates[0].Rank) : null;

        // The highlight text uses the same name fallback as the row below, so the options
        // highlight against the text the row shows.
        EnrichGaltaroCandidateOptions(options, q.Candidates, q.QboDisplayName ?? q.QboFullyQualifiedName);

        // The search option carries the QBO customer id in qboItemId so the chosen Galtaro
        // customer can be linked to it. It is always added, even when candidates exist.
        options.Add(new ResolveOption(
            Label: "Search Galtaro customers…",
            Kind: ResolveActionKind.SearchGaltaro,
            QboItemId: q.QboCustomerId,
            Enabled: true));

        // Galtaro-side fields stay null, and the row is flagged as QBO-sourced through the
        // isQboSourceRow argument.
        return MakeRow(
            entityType: CleanupEntityType.Customers, galtaroId: null,
            galtaroName: null, galtaroSku: null,
            qboId: q.QboCustomerId, qboName: q.QboDisplayName ?? q.QboFullyQualifiedName, qboDescription: null,
            qboExists: true, qboActive: q.QboCustomerActive,
            mismatchReason: null,
            status: status, options: options, defaultOption: defaultOption,
            bestMatchQuality: bestQuality,
            qboPhone: q.QboPhone, qboEmail: q.QboEmail, qboAddress: q.QboAddress,
            bestCandidateName: bestName, bestMatchReason: bestReason,
            isQboSourceRow: true);
    }

    // ------------------------------------------------------------ Vendor rows

    private static CleanupRow BuildVendorMatched(QboVendorMatchedDto m)
    {
        // Uses the same projection as customers, but vendor rows get no contact enrichment, no
        // Confirm Match option and no best-candidate name or reason.
        var (status, options, defaultOption) = BuildMatchedOptions(
            m.QboVendorExists, m.HasMismatch, m.QboVendorActive,
            m.Candidates.Select(c => (c.QboVendorId, c.QboDisplayName ?? c.QboVendorId, (string?)null)).ToList(),
            m.VendorId, m.MismatchReason);

        var bestQuality = m.Candidates.Count > 0
            ? NameQuality(m.Candidates[0].Rank)
            : MatchQuality.None;

        return MakeRow(
            entityType: CleanupEntityType.Vendors, galtaroId: m.VendorId,
            galtaroName: m.VendorName, galtaroSku: null,
            qboId: m.QboVendorId, qboName: m.QboDisplayName, qboDescription: null,
            qboExists: m.QboVendorExists, qboActive: m.QboVendorActive,
            mismatchReason: m.MismatchReason,
            status: status, options: options, defaultOption: defaultOption,
            bestMatchQuality: bestQuality);
    }

    private static CleanupRow BuildVendorGaltaroOnly(QboVendorGaltaroOnlyDto x)
    {
        // Here the candidates are QBO vendors, and the generic Galtaro-only rule sets the status
        // from how many there are.
        var (status, options, defaultOption) = BuildGaltaroOnlyOptions(
            x.Candidates.Select(c => (c.QboVendorId, c.QboDisplayName ?? c.QboVendorId, (string?)null)).ToList(),
            x.VendorId, "Vendor");

        var bestQuality = x.Candidates.Count > 0
            ? NameQuality(x.Candidates[0].Rank)
            : MatchQuality.None;

        // No QBO link exists, so the QBO fields are null and both flags are false.
        return MakeRow(
            entityType: CleanupEntityType.Vendors, galtaroId: x.VendorId,
            galtaroName: x.VendorName, galtaroSku: null,
            qboId: null, qboName: null, qboDescription: null,
            qboExists: false, qboActive: false,
            mismatchReason: null,
            status: status, options: options, defaultOption: defaultOption,
            bestMatchQuality: bestQuality);
    }

    private static CleanupRow BuildVendorQboOnly(QboVendorUnmatchedDto q)
    {
        // A Galtaro vendor candidate without a name is labelled with a dash.
        var (status, options, defaultOption) = BuildQboOnlyOptions(
            q.Candidates.Select(c => (c.VendorId, c.VendorName ?? "—")).ToList(),
            q.QboVendorId, "Vendor");

        var bestQuality = q.Candidates.Count > 0
            ? NameQuality(q.Candidates[0].Rank)
            : MatchQuality.None;

        // Unlike the customer QBO-only row, the name has no fully-qualified fallback.
        return MakeRow(
            entityType: CleanupEntityType.Vendors, galtaroId: null,
            galtaroName: null, galtaroSku: null,
            qboId: q.QboVendorId,

            qboName: q.QboDisplayName, qboDescription: null,
            qboExists: true, qboActive: q.QboVendorActive,
            mismatchReason: null,
            status: status, options: options, defaultOption: defaultOption,
            bestMatchQuality: bestQuality,
            isQboSourceRow: true);
    }

    // ------------------------------------------------------------ Tax Code rows

    private static CleanupRow BuildTaxCodeMatched(QboTaxCodeMatchedDto m)
    {
        // Tax codes use TaxCodeCompanyId as the Galtaro id that each option carries.
        var (status, options, defaultOption) = BuildMatchedOptions(
            m.QboTaxCodeExists, m.HasMismatch, m.QboTaxCodeActive,
            m.Candidates.Select(c => (c.QboTaxCodeId, c.QboTaxCodeName ?? c.QboTaxCodeId, (string?)null)).ToList(),
            m.TaxCodeCompanyId, m.MismatchReason);

        var bestQuality = m.Candidates.Count > 0
            ? NameQuality(m.Candidates[0].Rank)
            : MatchQuality.None;

        // The Galtaro tax code's code value is passed in the SKU position.
        return MakeRow(
            entityType: CleanupEntityType.TaxCodes, galtaroId: m.TaxCodeCompanyId,
            galtaroName: m.TaxCodeName, galtaroSku: m.TaxCodeCode,
            qboId: m.QboTaxCodeId, qboName: m.QboTaxCodeName, qboDescription: null,
            qboExists: m.QboTaxCodeExists, qboActive: m.QboTaxCodeActive,
            mismatchReason: m.MismatchReason,
            status: status, options: options, defaultOption: defaultOption,
            bestMatchQuality: bestQuality);
    }

    private static CleanupRow BuildTaxCodeGaltaroOnly(QboTaxCodeGaltaroOnlyDto x)
    {
        var (status, options, defaultOption) = BuildGaltaroOnlyOptions(
            x.Candidates.Select(c => (c.QboTaxCodeId, c.QboTaxCodeName ?? c.QboTaxCodeId, (string?)null)).ToList(),
            x.TaxCodeCompanyId, "Tax Code");

        var bestQuality = x.Candidates.Count > 0
            ? NameQuality(x.Candidates[0].Rank)
            : MatchQuality.None;

        return MakeRow(
            entityType: CleanupEntityType.TaxCodes, galtaroId: x.TaxCodeCompanyId,
            galtaroName: x.TaxCodeName, galtaroSku: x.TaxCodeCode,
            qboId: null, qboName: null, qboDescription: null,
            qboExists: false, qboActive: false,
            mismatchReason: null,
            status: status, options: options, defaultOption: defaultOption,
            bestMatchQuality: bestQuality);
    }

    private static CleanupRow BuildTaxCodeQboOnly(QboTaxCodeUnmatchedDto q)
    {
        // Among the non-item rows, only QBO-only tax-code rows pass a QBO description to the row.
        var (status, options, defaultOption) = BuildQboOnlyOptions(
            q.Candidates.Select(c => (c.TaxCodeCompanyId, c.TaxCodeName ?? "—")).ToList(),
            q.QboTaxCodeId, "Tax Code");

        var bestQuality = q.Candidates.Count > 0
            ? NameQuality(q.Candidates[0].Rank)
            : MatchQuality.None;

        return MakeRow(
            entityType: CleanupEntityType.TaxCodes, galtaroId: null,
            galtaroName: null, galtaroSku: null,
            qboId: q.QboTaxCodeId, qboName: q.QboTaxCodeName, qboDescription: q.QboDescription,
            qboExists: true, qboActive: q.QboTaxCodeActive,
            mismatchReason: null,
            status: status, options: options, defaultOption: defaultOption,
            bestMatchQuality: bestQuality,
            isQboSourceRow: true);
    }

    // ------------------------------------------------------------ generic option builders

    private static (MatchStatus, ObservableCollection<ResolveOption>, ResolveOption?) BuildMatchedOptions(
        bool qboExists, bool hasMismatch, bool qboActive,
        IReadOnlyList<(string Id, string DisplayName, string? Sku)> candidates,
        int galtaroId, string? mismatchReason)
    {
        // The checks below run in a fixed order: missing QBO record, then mismatch, then inactive.
        // The first that applies wins, matching the item builder without its bundle step.
        var options = new ObservableCollection<ResolveOption>();
        ResolveOption? defaultOption = null;

        if (!qboExists)
        {
            // Each candidate becomes a re-link option, and its QBO id goes in QboItemId even for
            // customers, vendors and tax codes.
            foreach (var cand in candidates)
            {
                options.Add(new ResolveOption(
                    Label: $"Re-link to QBO: {DisplayQbo(cand.DisplayName, cand.Sku, cand.Id)}",
                    Kind: ResolveActionKind.Apply,
                    QboItemId: cand.Id,
                    ProductCompanyId: galtaroId));
            }
            var clear = new ResolveOption(
                Label: "Clear link",
                Kind: ResolveActionKind.Clear,
                ProductCompanyId: galtaroId);
            options.Add(clear);
            // Same default rule as for stale item links: Clear alone when there are no candidates,
            // otherwise the first candidate. Example: one candidate gives [Re-link, Clear], and
            // Re-link is preselected.
            defaultOption = options.Count == 1 ? clear : options[0];
            // Returns early, so the mismatch and inactive checks never run for a missing QBO
            // record.
            return (MatchStatus.StaleLink, options, defaultOption);
        }

        if (hasMismatch)
        {
            // Repair only — no defaultOption. Linking is not our call.
            foreach (var cand in candidates)
            {
                options.Add(new ResolveOption(
                    Label: $"Re-link to QBO: {DisplayQbo(cand.DisplayName, cand.Sku, cand.Id)}",
                    Kind: ResolveActionKind.Apply,
                    QboItemId: cand.Id,
                    ProductCompanyId: galtaroId));
            }
            options.Add(new ResolveOption(
                Label: "Clear link",
                Kind: ResolveActionKind.Clear,
                ProductCompanyId: galtaroId));
            // Returns no default, so the user must pick between re-linking and clearing.
            return (MatchStatus.Mismatched, options, null);
        }

        if (!qboActive)
        {
            options.Add(new ResolveOption(
                Label: "Keep link",
                Kind: ResolveActionKind.None,
                ProductCompanyId: galtaroId));
            options.Add(new ResolveOption(
                Label: "Clear link",
                Kind: ResolveActionKind.Clear,
                ProductCompanyId: galtaroId));
            // Keep link and Clear link are offered, with no default.
            return (MatchStatus.InactiveInQbo, options, null);
        }

        // A healthy, active link returns an empty option list and no default.
        return (MatchStatus.Matched, options, null);
    }

    /// <summary>
    /// Maps a Galtaro record without a QBO link to options by candidate count. Every option carries
    /// the Galtaro id, and link options also carry the candidate's QBO id.
    /// </summary>
    private static (MatchStatus, ObservableCollection<ResolveOption>, ResolveOption?) BuildGaltaroOnlyOptions(
        IReadOnlyList<(string Id, string DisplayName, string? Sku)> candidates,
        int galtaroId, string entityLabel)
    {
        var options = new ObservableCollection<ResolveOption>();

        // Shared rule for vendor and tax-code rows that exist only in Galtaro: 0 candidates gives
        // a disabled create option, 1 gives a preselected link, and more than 1 is Ambiguous.
        if (candidates.Count == 0)
        {
            // The create option is disabled, so a row with no candidates has nothing the user can
            // apply.
            options.Add(new ResolveOption(
                Label: "Add to QBO (coming soon)",
                Kind: ResolveActionKind.CreateInQbo,
                Enabled: false,
                ProductCompanyId: galtaroId));
            return (MatchStatus.NotInQbo, options, null);
        }

        if (candidates.Count == 1)
        {
            var c = candidates[0];
            var opt = new ResolveOption(
                Label: $"Link to QBO: {DisplayQbo(c.DisplayName, c.Sku, c.Id)}",
                Kind: ResolveActionKind.Apply,
                QboItemId: c.Id,
                ProductCompanyId: galtaroId);
            options.Add(opt);
            // The single candidate is both the only option and the default.
            return (MatchStatus.NeedsLink, options, opt);
        }

        // With two or more candidates, all become options in the given order, with no default.
        foreach (var c in candidates)
        {
            options.Add(new ResolveOption(
                Label: $"Link to QBO: {DisplayQbo(c.DisplayName, c.Sku, c.Id)}",
                Kind: ResolveActionKind.Apply,
                QboItemId: c.Id,
                ProductCompanyId: galtaroId));
        }
        return (MatchStatus.Ambiguous, options, null);
    }

    /// <summary>
    /// Same shape as BuildGaltaroOnlyOptions, but here the QBO id is fixed and every link option
    /// pairs it with the candidate's Galtaro id.
    /// </summary>
    private static (MatchStatus, ObservableCollection<ResolveOption>, ResolveOption?) BuildQboOnlyOptions(
        IReadOnlyList<(int Id, string DisplayName)> candidates,
        string qboId, string entityLabel)
    {
        var options = new ObservableCollection<ResolveOption>();

        // The mirror of the Galtaro-only rule, keyed by the QBO id. Each option pairs the fixed
        // qboId with the candidate's Galtaro id.
        if (candidates.Count == 0)
        {
            // The create option carries no Galtaro id, since no Galtaro record exists to
            // reference.
            options.Add(new ResolveOption(
                Label: "Add to Galtaro (coming soon)",
                Kind: ResolveActionKind.CreateInGaltaro,
                Enabled: false));
            return (MatchStatus.NotInGaltaro, options, null);
        }

        if (candidates.Count == 1)
        {
            var c = candidates[0];
            // The label uses the display name the caller already chose, with no further fallback.
            var opt = new ResolveOption(
                Label: $"Link to Galtaro: {c.DisplayName}",
                Kind: ResolveActionKind.Apply,
                QboItemId: qboId,
                ProductCompanyId: c.Id);
            options.Add(opt);
            return (MatchStatus.NeedsLink, options, opt);
        }

        foreach (var c in candidates)
        {
            options.Add(new ResolveOption(
                Label: $"Link to Galtaro: {c.DisplayName}",
                Kind: ResolveActionKind.Apply,
                QboItemId: qboId,
                ProductCompanyId: c.Id));
        }
        return (MatchStatus.Ambiguous, options, null);
    }

    /// <summary>
    /// Shared row factory for non-item entities. The Galtaro id fills productCompanyId and the
    /// product-only fields stay null. Contact and best-candidate fields are set through the object
    /// initializer after the constructor runs.
    /// </summary>
    private static CleanupRow MakeRow(
        CleanupEntityType entityType,
        int? galtaroId, string? galtaroName, string? galtaroSku,
        string? qboId, string? qboName, string? qboDescription,
        bool qboExists, bool qboActive, string? mismatchReason,
        MatchStatus status, ObservableCollection<ResolveOption> options,
        ResolveOption? defaultOption, MatchQuality bestMatchQuality = MatchQuality.None,
        string? galtaroDescription = null,
        string? galtaroPhone = null, string? galtaroEmail = null, string? galtaroAddress = null,
        string? qboPhone = null, string? qboEmail = null, string? qboAddress = null,
        string? bestCandidateName = null, string? bestMatchReason = null,
        bool isQboSourceRow = false)
    {
        // The QBO id fills both linkedAccountingId and qboItemId. A QBO-only row built here
        // therefore has linkedAccountingId set, whereas BuildItemQboOnly leaves it null.
        return new CleanupRow(
            entityType: entityType,
            productCompanyId: galtaroId,
            productId: null,
            productName: galtaroName,
            productSku: galtaroSku,
            productDescription: galtaroDescription,
            productStatusId: null,
            partNumber: null,
            parentPartNumber: null,
            productStatusName: null,
            linkedAccountingId: qboId,
            qboItemId: qboId,
            qboItemName: qboName,
            qboItemSku: null,
            qboItemDescription: qboDescription,
            qboItemExists: qboExists,
            qboItemActive: qboActive,
            mismatchReason: mismatchReason,
            status: status,
            options: options,
            defaultOption: defaultOption,
            bestMatchQuality: bestMatchQuality)
        {
            GaltaroPhone = galtaroPhone,
            GaltaroEmail = galtaroEmail,
            GaltaroAddress = galtaroAddress,
            QboPhone = qboPhone,
            QboEmail = qboEmail,
            QboAddress = qboAddress,
            BestCandidateName = bestCandidateName,
            BestMatchReason = bestMatchReason,
            IsQboSourceRow = isQboSourceRow,
        };
    }

    /// <summary>
    /// Label fallback runs name, then SKU, then the QBO id with a leading #. Example: a null name
    /// with SKU "WID-9" gives "WID-9"; both empty with id "57" gives "#57".
    /// </summary>
    private static string DisplayQbo(string? name, string? sku, string id)
    {
        // Empty strings count as missing, the same as null.
        if (string.IsNullOrEmpty(name))
            return string.IsNullOrEmpty(sku) ? $"#{id}" : sku;
        return name;
    }

    /// <summary>
    /// Falls back from name to SKU to a dash, because a Galtaro candidate has no id to show here.
    /// </summary>
    private static string DisplayGaltaro(string? name, string? sku)
    {
        // Example: a null name and null SKU give "—"; a null name with SKU "P-12" gives "P-12".
        if (string.IsNullOrEmpty(name))
            return string.IsNullOrEmpty(sku) ? "—" : sku;
        return name;
    }

    /// <summary>
    /// Adds candidate contact details, the match reason and the Galtaro name to highlight against
    /// onto each Apply option whose QBO id matches a candidate.
    /// </summary>
    private static void EnrichCustomerOptions(
        ObservableCollection<ResolveOption> options,
        IReadOnlyList<QboCustomerQboCandidateDto> candidates,
        string? galtaroName)
    {
        // Uses an indexed loop because options are replaced in place, and replacing an item during
        // a foreach over the collection would throw.
        for (var i = 0; i < options.Count; i++)
        {
            var opt = options[i];
            // Only Apply options with a QBO id are looked up; Clear and other kinds pass through
            // unchanged.
            if (opt.Kind == ResolveActionKind.Apply && opt.QboItemId is not null)
            {
                // Ids are compared with string equality. If two candidates share an id, the first
                // one wins, and an option with no matching candidate is left as it was.
                var match = candidates.FirstOrDefault(c => c.QboCustomerId == opt.QboItemId);
                if (match is not null)
                {
                    // The with expression makes a modified copy, and assigning it back by index
                    // replaces the item in the observable collection. That raises a replace
                    // notification for bound views.
                    options[i] = opt with
                    {
                        CandidateName = match.QboDisplayName,
                        CandidatePhone = match.QboPhone,
                        CandidateEmail = match.QboEmail,
                        CandidateAddress = match.QboAddress,
                        MatchReason = CustomerMatchReason(match.Rank),
                        HighlightSource = galtaroName
                    };
                }
            }
        }
    }

    /// <summary>
    /// Counterpart of EnrichCustomerOptions for QBO-only customer rows. It matches Apply options to
    /// Galtaro candidates by Galtaro customer id and highlights against the QBO name.
    /// </summary>
    private static void EnrichGaltaroCandidateOptions(
        ObservableCollection<ResolveOption> options,
        IReadOnlyList<QboCustomerGaltaroCandidateDto> candidates,
        string? qboName)
    {
        for (var i = 0; i < options.Count; i++)
        {
            var opt = options[i];
            // The disabled create option has kind CreateInGaltaro, and the search option is added
            // only after this runs, so only link options reach the lookup.
            if (opt.Kind == ResolveActionKind.Apply)
            {
                QboCustomerGaltaroCandidateDto? match = null;
                // QBO-only options always carry the candidate's Galtaro id, but the create option
                // has none and is skipped here.
                if (opt.ProductCompanyId.HasValue)
                {
                    // If several candidates share a customer id, the first one is used.
                    match = candidates.FirstOrDefault(c => c.CustomerId == opt.ProductCompanyId.Value);
                }
                if (match is not null)
                {
                    // Same copy-and-replace step as in EnrichCustomerOptions, with the QBO name
                    // kept as the text to highlight against.
                    options[i] = opt with
                    {
                        CandidateName = match.CustomerName,
                        CandidatePhone = match.GaltaroPhone,
                        CandidateEmail = match.GaltaroEmail,
                        CandidateAddress = match.GaltaroAddress,
                        MatchReason = CustomerMatchReason(match.Rank),
                        HighlightSource = qboName
                    };
                }
            }
        }
    }
}
