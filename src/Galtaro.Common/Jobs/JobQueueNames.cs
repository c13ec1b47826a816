namespace Galtaro.Common.Jobs;

/// <summary>
/// The durable background-job queue names. Single source of truth: the trigger
/// (producer) function and the worker (consumer) function both reference these.
/// Queues are DEPLOYMENT ARTIFACTS created by IaC (Bicep) — never by the running app or
/// function code.
/// </summary>
public static class JobQueueNames
{
    /// <summary>Job progress events. The worker enqueues one per batch boundary; the trigger updates <c>job_batch</c> in the global DB.</summary>
    public const string JobProgress = "galtaro-job-progress";

    /// <summary>The QuickBooks invoice-sync queue: one message per mapped order a saga pass still owes an invoice to.</summary>
    public const string QboSyncInvoices = "galtaro-qbo-sync-invoices";

    /// <summary>The QuickBooks bill-sync queue: one message per mapped vendor bill a saga pass still owes a Bill to.</summary>
    public const string QboSyncBills = "galtaro-qbo-sync-bills";

    /// <summary>The QuickBooks payment-sync queue (DESIGN-QBO-PAYMENT-SYNC.md): one message per pushed payment an operator recorded or deleted.</summary>
    public const string QboSyncPayments = "galtaro-qbo-sync-payments";

    /// <summary>Document-provider backfill. The worker triggers pause/resume; the function re-points every row in batches.</summary>
    public const string DocumentBackfill = "galtaro-document-backfill";

    /// <summary>Document generation + CSL re-wrap. The worker enqueues one per document row; the function generates thumbnail/preview and re-seals blobs.</summary>
    public const string DocumentChanged = "galtaro-document-changed";

    /// <summary>Support-broadcast send triggers: the broadcast handler enqueues one per chosen tenant; the app materializes and ticks.</summary>
    public const string SupportBroadcastSend = "galtaro-support-broadcast-send";

    /// <summary>Support-broadcast delivered triggers: the notification handoff enqueues one per delivered notification; the app moves the broadcast recipient's delivery stamp.</summary>
    public const string SupportBroadcastDelivered = "galtaro-support-broadcast-delivered";

    /// <summary>Autonomous driver-location pings: the eTrac API records the ping row, then enqueues one thin trigger for the worker.</summary>
    public const string LocationPing = "galtaro-location-ping";

    /// <summary>Persisted autonomous pings: the api's in-process worker computes the geofence match and writes the ping's verdict follow-ons.</summary>
    public const string LocationPersisted = "galtaro-location-persisted";

    /// <summary>Autonomous driving-window cutoffs (DESIGN-AUTONOMOUS-DRIVING-WINDOW.md): the driving-window sweep routes unambiguous stops to the worker, which stops the driver and writes the follow-ons.</summary>
    public const string LocationAutoStop = "galtaro-location-autostop";

    /// <summary>Persisted automatic stops: the api's in-process worker writes the follow-ons once the last-ping arbitration wins the write.</summary>
    public const string LocationAutoStopped = "galtaro-location-autostopped";

    /// <summary>Sandbox environment provisioning: the manage/heartbeat path enqueues one per fresh sandbox; the worker copies the donor.</summary>
    public const string SandboxProvision = "galtaro-sandbox-provision";

    /// <summary>Sandbox environment expiry: the cron sweep enqueues one per expired sandbox; the worker hard-deletes the copy.</summary>
    public const string SandboxExpire = "galtaro-sandbox-expire";

    /// <summary>SMS Hub send jobs: one per leg, enqueued when the send reaches the hub (immediate) or a scheduled leg comes due.</summary>
    public const string OutboundSmsSend = "galtaro-outbound-sms-send";

    /// <summary>
    /// SMS Hub inline provider status work: jobs that carry provider control identifiers
    /// and never fall back to phone/content distinct-send matching.
    /// </summary>
    public const string OutboundSmsStatus = "galtaro-outbound-sms-status";

    /// <summary>Inbound webhook intake (email provider): receivers hand raw provider payloads here for verify/ack/parse in the processor.</summary>
    public const string WebhookIntake = "galtaro-webhook-intake";

    /// <summary>The cron tick queue: the central cron sweeper enqueues one per due cron row; the worker's cron dispatcher runs them.</summary>
    public const string CronTick = "galtaro-cron-tick";

    /// <summary>
    /// Local-dev dynamic provider delivery: every non-noop delivery row is enqueued here
    /// (immediate-send persist + the cron sweep + retry/reconcile reschedules). Per-job
    /// not-before visibility defers a job to its row's send time, then the handler drains
    /// the row through the provider factory.
    /// </summary>
    public const string ProviderOutbound = "galtaro-provider-outbound";
}
