using System.Collections.Immutable;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Shell.Services.Jobs;

namespace QuickBooksOnline.Presentation.StatusPanel;

/// <summary>
/// Subscribes to <see cref="IJobProgressService"/>, filters to the current job, and replaces
/// one row per stage on every emission.
/// </summary>
public partial record StatusPanelModel : IDisposable
{
    private readonly IJobProgressService _progress;
    private readonly ILogger<StatusPanelModel> _logger;
    private EventHandler<Galtaro.Data.Dto.Jobs.JobProgressMessage>? _handler;

    public StatusPanelModel(IJobProgressService progress, ILogger<StatusPanelModel> logger)
    {
        _progress = progress;
        _logger = logger;

        // The delegate is kept in a field so Dispose can remove this exact instance; unsubscribing
        // a fresh lambda would leave this one attached.
        _handler = async (_, msg) => await OnProgressAsync(msg);
        _progress.ProgressReceived += _handler;
    }

    public IState<Guid?> CurrentJobId => State<Guid?>.Value(this, () => null);

    public IState<ImmutableList<StageRow>> Stages =>
        Uno.Extensions.Reactive.State.Value(this, () => ImmutableList<StageRow>.Empty);

    public IState<bool> IsJobActive => Uno.Extensions.Reactive.State.Value(this, () => false);

    public IState<string?> Headline => State<string?>.Value(this, () => null);

    /// <summary>
    /// Switches the panel to the given job, clears the rows and replays the job's latest progress.
    /// </summary>
    public async ValueTask SetJobAsync(Guid? jobId, CancellationToken ct = default)
    {
        // The job id is set before the rows are cleared, so later messages for the previous job
        // are dropped before the new list starts.
        await CurrentJobId.SetAsync(jobId, ct);
        await Stages.UpdateAsync(_ => ImmutableList<StageRow>.Empty, ct);
        await IsJobActive.SetAsync(jobId.HasValue, ct);
        await Headline.UpdateAsync(_ => jobId.HasValue ? "Sync running…" : null, ct);

        if (jobId is { } id)
        {
            var latest = _progress.GetLatest(id);
            if (latest is not null)
            {
                await ApplyAsync(latest, ct);
            }
        }
    }

    private async Task OnProgressAsync(Galtaro.Data.Dto.Jobs.JobProgressMessage msg)
    {
        // Messages are ignored when no job is selected or when they belong to another job.
        var current = await CurrentJobId;
        if (current is null || current.Value != msg.JobId)
        {
            return;
        }

        await ApplyAsync(msg, CancellationToken.None);
    }

    private async ValueTask ApplyAsync(Galtaro.Data.Dto.Jobs.JobProgressMessage msg, CancellationToken ct)
    {
        await Stages.UpdateAsync(existing => UpsertStage(existing ?? ImmutableList<StageRow>.Empty, msg), ct);

        if (msg.Status == Galtaro.Data.Dto.Jobs.JobStageStatusEnum.Complete)
        {
            // A null Failures list counts as zero failures.
            var failures = msg.Failures?.Count ?? 0;
            var headline = failures == 0
                ? "Sync complete."
                : $"Sync complete — {failures} failure{(failures == 1 ? "" : "s")}.";
            // The stage message is appended only to a failure-free headline.
            if (failures == 0 && !string.IsNullOrWhiteSpace(msg.Message))
            {
                headline = $"{headline} {msg.Message}";
            }

            await Headline.UpdateAsync(_ => headline, ct);
            // Only a Complete message clears IsJobActive; Failed stages leave it set.
            await IsJobActive.SetAsync(false, ct);
        }
    }

    private static ImmutableList<StageRow> UpsertStage(
        ImmutableList<StageRow> existing,
        Galtaro.Data.Dto.Jobs.JobProgressMessage msg)
    {
        var message = msg.Message;
        // Only a null or empty Message falls back to the failure summary; a whitespace-only
        // Message is kept as it is.
        if (string.IsNullOrEmpty(message) && msg.Failures is { Count: > 0 } failures)
        {
            message = SummarizeFailures(failures);
        }

        var row = new StageRow(
            msg.StageIndex,
            msg.Stage,
            msg.Status,
            msg.Processed,
            msg.Failed,
            message);

        // Rows are keyed by StageName, not StageIndex: a later message for the same stage replaces
        // its row, and the list is then re-sorted by StageIndex.
        return existing
            .Where(r => r.StageName != row.StageName)
            .Append(row)
            .OrderBy(r => r.StageIndex)
            .ToImmutableList();
    }

    /// <summary>
    /// Collapses a failures list to its first distinct message plus a count of the remaining
    /// distinct messages, so a long rejection cascade stays one short line.
    /// </summary>
    private static string SummarizeFailures(
        IReadOnlyList<Galtaro.Data.Dto.Jobs.JobFailure> failures)
    {
        var distinct = failures
            .Select(f => f.Message)
            .Where(m => !string.IsNullOrWhiteSpace(m))
            .Distinct()
            .ToList();

        // For failure messages "A", "A", "B", "C" this gives "A (+2 more)"; when no message has
        // text it gives an empty string.
        return distinct.Count switch
        {
            0 => string.Empty,
            1 => distinct[0],
            _ => $"{distinct[0]} (+{distinct.Count - 1} more)",
        };
    }

    public void Dispose()
    {
        // Dispose can be called more than once; later calls do nothing.
        if (_handler is not null)
        {
            _progress.ProgressReceived -= _handler;
            _handler = null;
        }
    }
}

/// <summary>
/// One stage's latest projection, with derived <see cref="StatusGlyph"/> and
/// <see cref="StatusBrush"/> values for the row.
/// </summary>
public record StageRow(
    int StageIndex,
    string StageName,
    JobStageStatusEnum Status,
    int Processed,
    int Failed,
    string? Message)
{
    /// <summary>
    /// <c>True</c> when the stage is running.
    /// </summary>
    public bool IsRunning => Status == JobStageStatusEnum.Running;

    /// <summary>
    /// Segoe Fluent glyph for the row. Finished stages show a checkmark (<c>U+E73E</c>);
    /// <c>Failed</c> shows an x-mark (<c>U+E711</c>); every other status shows <c>U+E121</c>.
    /// </summary>
    public string StatusGlyph => Status switch
    {
        JobStageStatusEnum.Succeeded => "\uE73E",
        JobStageStatusEnum.Complete => "\uE73E",
        JobStageStatusEnum.Failed => "\uE711",
        _ => "\uE121",
    };

    /// <summary>
    /// Brush key for the row's status. Finished stages paint green; <c>Failed</c> paints red;
    /// everything else paints gray.
    /// </summary>
    public string StatusBrush => Status switch
    {
        JobStageStatusEnum.Succeeded => "Green",
        JobStageStatusEnum.Complete => "Green",
        JobStageStatusEnum.Failed => "Red",
        _ => "Gray",
    };

    /// <summary>
    /// Single human-readable counts string for the row.
    /// </summary>
    public string Counts => Failed > 0
        ? $"{Processed} ok · {Failed} failed"
        : $"{Processed}";

    /// <summary>
    /// Details string for the row, empty when the stage has no message.
    /// </summary>
    public string Detail => Message ?? string.Empty;
}
