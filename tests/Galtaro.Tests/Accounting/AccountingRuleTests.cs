/*
 * Two tests drive ServerAccountingProvider.SendAsync against a QboServer and read what it posted
 * and returned. Two tests feed hand-built match reports to CleanupRowBuilder.Build and inspect
 * each row's status and options. The last test switches off every row of the loaded invoice model
 * before sending. Progress goes through SyncProgress, which appends synchronously, so a test can
 * assert the lines right after the await.
 */
using Galtaro.Data.Dto.Accounting.Enums;
using Galtaro.Data.Dto.QuickBooksOnline;
using QuickBooksOnline.Presentation.Accounting;
using QuickBooksOnline.Presentation.Cleanup;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.Accounting;

// The rules the accounting jobs rest on: which records a send picks up (candidate filters), what the
// cleanup report makes of a record (status and offered fixes), and the invoice send's own checks.
public class AccountingRuleTests
{
    [Fact]
    public async Task An_empty_queue_sends_nothing()
    {
        using var server = new AccountingJobTests.QboServer();
        // The provider is created before any route exists. A route only has to be registered by
        // the time SendAsync requests it.
        var provider = new ServerAccountingProvider(await server.ClientAsync(), AccountingProviderTypeEnum.Sage);
        server.Routes["GET bills/candidates"] = _ => "[]";
        var progress = new List<string>();
        // An empty candidate list ends the run with a single progress line and zero succeeded.
        var summary = await provider.SendAsync(1, AccountingSendKind.Bills, new SyncProgress(progress));
        Assert.Equal(0, summary.Succeeded);
        Assert.Equal("Nothing to send.", Assert.Single(progress));
        Assert.DoesNotContain(server.Calls, c => c.Route == "POST bills/send");
    }

    [Fact]
    public async Task The_failed_candidates_follow_the_unsent_ones_without_repeats()
    {
        using var server = new AccountingJobTests.QboServer();
        // Counts the candidate requests, so the first request gets the unsent list and the second
        // gets the failed list.
        int call = 0;
        // The provider asks for the unsent candidates first, then the failed ones.
        server.Routes["GET payments/candidates"] = _ => ++call == 1 ? """[{"paymentId":3},{"paymentId":5}]""" : """[{"paymentId":5},{"paymentId":7}]""";
        // The answer ignores the body and claims all three ids.
        server.Routes["POST payments/send"] = body => """{"jobId":null,"claimedIds":[3,5,7],"alreadyInFlightIds":[]}""";
        var provider = new ServerAccountingProvider(await server.ClientAsync(), AccountingProviderTypeEnum.Sage);

        var summary = await provider.SendAsync(1, AccountingSendKind.Payments, new SyncProgress(new List<string>()));

        // The unsent list [3,5] followed by the failed list [5,7] gives [3,5,7]. Id 5 appears
        // once, in first-seen order.
        Assert.Contains("\"ids\":[3,5,7]", server.BodyOf("POST payments/send"));
        Assert.Equal(3, summary.Succeeded);
    }

    [Fact]
    public void A_linked_customer_is_matched_drifted_stale_or_inactive_and_offered_the_fixes_for_that()
    {
        // Builds a linked customer with the given exists, active and mismatch flags. Each one
        // carries the single other candidate Q9, so an Apply to another record can be checked.
        QboCustomerMatchedDto Linked(int id, bool exists, bool active, bool mismatch) =>
            new(id, $"Customer {id}", null, null, null, $"Q{id}", $"Customer {id}", null, null, null, exists, active, mismatch, mismatch ? "Name differs" : null,
                [new QboCustomerQboCandidateDto("Q9", "Other", true, QboCustomerMatchRank.PartialName)]);
        // Customer 1 is in order, 2 has a drifted name, 3 no longer exists, and 4 exists but is
        // inactive.
        var report = new QboCustomerMatchReportDto(
            [Linked(1, true, true, false), Linked(2, true, true, true), Linked(3, false, false, false), Linked(4, true, false, false)],
            []);

        // Rows are keyed by customer id, so each assertion picks its customer directly.
        var rows = CleanupRowBuilder.Build(report).ToDictionary(r => r.ProductCompanyId!.Value);

        Assert.Equal(MatchStatus.Matched, rows[1].Status);
        Assert.Equal(MatchStatus.Mismatched, rows[2].Status);
        Assert.Contains(rows[2].Options, o => o.Kind == ResolveActionKind.ConfirmMatch);
        Assert.Contains(rows[2].Options, o => o.Kind == ResolveActionKind.Apply && o.QboItemId == "Q9");
        Assert.Equal(MatchStatus.StaleLink, rows[3].Status);
        Assert.Contains(rows[3].Options, o => o.Kind == ResolveActionKind.Clear);
        Assert.Equal(MatchStatus.InactiveInQbo, rows[4].Status);
        // An inactive link offers exactly None and then Clear. No Apply to Q9 is offered.
        Assert.Equal(new[] { ResolveActionKind.None, ResolveActionKind.Clear }, rows[4].Options.Select(o => o.Kind));
    }

    [Theory]
    [InlineData(0, MatchStatus.NotInGaltaro)]
    [InlineData(1, MatchStatus.NeedsLink)]
    [InlineData(2, MatchStatus.Ambiguous)]
    public void A_quickbooks_only_customer_needs_a_link_when_one_galtaro_customer_fits(int candidates, MatchStatus status)
    {
        // Builds as many exact-name fits as the case asks for, with ids 1 to candidates. For 0,
        // Range yields nothing.
        var fits = Enumerable.Range(1, candidates).Select(i => new QboCustomerGaltaroCandidateDto(i, $"Customer {i}", QboCustomerMatchRank.ExactName)).ToList();
        var report = new QboCustomerMatchReportDto([], [new QboCustomerUnmatchedDto("61", "J. Rivera", null, null, true, null, null, null, fits)]);

        var row = Assert.Single(CleanupRowBuilder.Build(report));

        Assert.Equal(status, row.Status);
        // There is one Apply per fitting customer, each naming record 61. The search option is
        // offered in all three cases.
        Assert.Equal(candidates, row.Options.Count(o => o.Kind == ResolveActionKind.Apply && o.QboItemId == "61"));
        Assert.Contains(row.Options, o => o.Kind == ResolveActionKind.SearchGaltaro);
    }

    [Fact]
    public async Task An_invoice_send_with_every_row_switched_off_sends_nothing_and_says_why()
    {
        var (server, model) = await AccountingJobTests.LoadedInvoicesAsync();
        using var _ = server;
        foreach (var row in (await model.InvoiceRows)!)
        {
            row.SendToAccounting = false;
        }

        // Null means no job was started.
        Assert.Null(await model.SendInvoicesAsync());

        Assert.Equal("Every invoice has Send switched off — turn at least one on.", await model.ErrorMessage);
        Assert.DoesNotContain(server.Calls, c => c.Route == "POST invoices/send");
    }

    /// <summary>Reports synchronously (Progress&lt;T&gt; would post to a context).</summary>
    private sealed class SyncProgress(List<string> into) : IProgress<string>
    {
        /// <summary>
        /// Appends on the calling thread, keeping report order.
        /// </summary>
        public void Report(string value) => into.Add(value);
    }
}
