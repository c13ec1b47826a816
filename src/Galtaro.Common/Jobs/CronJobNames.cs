namespace Galtaro.Common.Jobs;

/// <summary>
/// The known cron job names. Kept as constants so the trigger function and the worker's
/// dispatch stay in sync.
/// </summary>
public static class CronJobNames
{
    /// <summary>Deletes old GPS pings and ends abandoned driver runs.</summary>
    public const string PruneLocationHistory = "PruneLocationHistory";

    /// <summary>
    /// Advances stuck QBO payment-sync claims (sent/error hold past the grace window) to
    /// confirmed or error by asking QBO — the backstop for a lost webhook delivery. See
    /// docs/DEVELOPMENT/QBO-PAYMENT-SYNC.md.
    /// </summary>
    public const string ReconcilePaymentIdempotency = "ReconcilePaymentIdempotency";

    /// <summary>
    /// Closes expired sandboxes (<c>sandbox_expires &lt; now()</c>) and enqueues worker
    /// purge jobs; repairs stuck purges. See
    /// docs/INFRA/LOCAL-DEV-PIPELINE.md (Sandbox reaping).
    /// </summary>
    public const string SandboxExpirySweep = "SandboxExpirySweep";

    /// <summary>
    /// Enqueues one backup per eligible environment (staleness-gated, personal/demo
    /// only), then prunes stored snapshots down to the retention window.
    /// See docs/INFRA/LOCAL-DEV-PIPELINE.md.
    /// </summary>
    public const string LocalDevBackupSweep = "LocalDevBackupSweep";

    /// <summary>
    /// Enqueues one LeadPerfection poll job per LeadPerfection-enabled environment (the
    /// operator-set per-environment cadence sets how often each is actually polled; the
    /// worker skips an environment not yet due). See
    /// LeadPerfectionWorker. Jobs are per-environment, not per job type.
    /// </summary>
    public const string LeadPerfection = "LeadPerfection";

    /// <summary>
    /// Refreshes any QBO connection whose access token is inside the safety window (a long-gap
    /// backstop so an idle connection's refresh token stays alive). An
    /// invalid_grant marks the connection Disconnected. See
    /// <c>QuickBooksTokenRefreshWorker</c> and docs/INFRA/QBO-ENTERPRISE-CLIENT.md.
    /// </summary>
    public const string QuickBooksTokenRefresh = "QuickBooksTokenRefresh";

    /// <summary>
    /// Pushes the feedback backlog into Birdeye once per environment whose Birdeye integration
    /// is on. One job per eligible environment, not per interaction; the worker runs the push
    /// under that environment with a watermark read before the push and advanced after, so
    /// nightly runs double as catch-up.
    /// </summary>
    public const string BirdeyeExport = "BirdeyeExport";

    /// <summary>
    /// Removes past slots and open slots outbound notifications made stale
    /// (<c>ISchedulingService.SweepAsync</c>). Decision record:
    /// docs/DEVELOPMENT/DESIGN-MEETING-SLOTS.md.
    /// </summary>
    public const string MeetingSlotMaintenance = "MeetingSlotMaintenance";

    /// <summary>
    /// Retries meetings whose Microsoft mirrors failed during a booking, then
    /// resends failed slot-outbound notifications and logs any that stay marked.
    /// Decision record: docs/DEVELOPMENT/DESIGN-MEETING-SLOTS.md.
    /// </summary>
    public const string MeetingMirrorSync = "MeetingMirrorSync";

    /// <summary>
    /// Nightly: fetches each environment's current rate from its configured tax
    /// provider, recalculates open-order tax on a change, and notifies the
    /// order's owner.
    /// </summary>
    public const string TaxRegionChangeCheck = "TaxRegionChangeCheck";

    /// <summary>
    /// Polls every due, enabled custom-EMAIL mailbox (per the mailbox's own cadence row)
    /// and imports each unseen letter as a system-origin order.
    /// </summary>
    public const string EmailOrderImport = "EmailOrderImport";

    /// <summary>
    /// Due-send pass for the dynamic email channel providers: sends bounded batches of
    /// dynamic deliveries whose send time has arrived.
    /// </summary>
    public const string EmailSendDue = "EmailSendDue";

    /// <summary>
    /// Scheduled email-channel maintenance: re-subscribe near-expiry folder watch
    /// subscriptions, run inbox delta catch-up, and opportunistically drain the channel's
    /// system providers. One job per eligible environment.
    /// </summary>
    public const string EmailChannelSync = "EmailChannelSync";

    /// <summary>
    /// "Next step in N days" deadlines: finds open stops from PIPELINE tables whose
    /// promise date has arrived and writes the alert (suppressed while the parent shows
    /// an upcoming reservation or a fresh activity note).
    /// </summary>
    public const string PipelineTimers = "PipelineTimers";

    /// <summary>Local-dev outbound sweep: drains capped due provider rows across enabled environments.</summary>
    public const string ProviderOutboundSweep = "ProviderOutboundSweep";

    /// <summary>Corkboard reminders + shared-note-due inbox notification (once per user per day).</summary>
    public const string CorkboardDueReminders = "CorkboardDueReminders";
}
