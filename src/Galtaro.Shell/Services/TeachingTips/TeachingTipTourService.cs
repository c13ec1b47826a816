using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.TeachingTips;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.TeachingTips;

/// <summary>
/// Session-scoped teaching-tip (guided-tour) state. Loads once with the shell, indexes the tours by
/// <see cref="TeachingTourDto.ControlKey"/>, and exposes the effective <see cref="ShowTips"/> switch and each
/// tour's progress. Progress, the switch and a full reset are saved best-effort through the API. Cleared on a
/// fresh login (<see cref="ISessionScoped"/>).
/// </summary>
public sealed class TeachingTipTourService : ISessionScoped
{
    private readonly IGaltaroClient _client;
    private readonly ILogger _logger;

    /// <summary>Tour key whose progress is never saved.</summary>
    public const string AiPointerTourKey = "ai-agent-pointer";

    /// <summary>
    /// Case-insensitive, so a screen's ControlKey matches a tour whatever casing the server sends;
    /// every rebuild must keep the same comparer.
    /// </summary>
    private Dictionary<string, TeachingTourDto> _byControlKey = new(StringComparer.OrdinalIgnoreCase);

    public TeachingTipTourService(IGaltaroClient client, ILogger<TeachingTipTourService> logger)
    {
        _client = client;
        _logger = logger;
    }

    /// <summary>Whether teaching tips show at all (<b>default-true</b> when the server says nothing).</summary>
    public bool ShowTips { get; private set; } = true;

    /// <summary>Raised after the switch changes or all progress is reset.</summary>
    public event EventHandler? Changed;

    /// <inheritdoc />
    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        // A new dictionary rather than Clear, matching LoadAsync, which also swaps in a new
        // instance.
        _byControlKey = new Dictionary<string, TeachingTourDto>(StringComparer.OrdinalIgnoreCase);
        ShowTips = true;
        // Screens that read IsLoaded after a new login must wait for the next LoadAsync instead of
        // trusting the previous user's state.
        IsLoaded = false;
        return ValueTask.CompletedTask;
    }

    /// <summary>True after a successful <see cref="LoadAsync"/>. Until then a screen can't tell whether a
    /// shared "seen" flag was set before the state arrived, so it must defer reading it.</summary>
    public bool IsLoaded { get; private set; }

    /// <summary>
    /// Loads the teaching-tip state (called from <c>SetupShellAsync</c>). Never throws: on failure logs a
    /// warning and no tours are available for the session. The load runs even when <see cref="ShowTips"/>
    /// comes back false. Only tours that actually have steps are indexed — a step-less tour never plays, so its
    /// progress would stop the real first-run tour from ever starting.
    /// </summary>
    public async Task LoadAsync()
    {
        try
        {
            TeachingTipsStateDto? state = await _client.GaltaroTenant.TeachingTips.GetStateAsync();

            // A missing state or missing switch reads as true, so tips show unless the server
            // explicitly turns them off.
            ShowTips = state?.ShowTips ?? true;
            // Duplicate ControlKeys that differ only by case collapse to the first tour served;
            // ToDictionary alone would throw on them.
            _byControlKey = (state?.Tours ?? [])
                .Where(t => t.Steps.Count > 0)
                .GroupBy(t => t.ControlKey, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
            // Set only after the index is built, so a failed load leaves IsLoaded false and no
            // tours indexed.
            IsLoaded = true;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Teaching tips: could not load the tours; none will show this session.");
        }
    }

    /// <summary>The tour registered for a screen's <c>ControlKey</c>, or null when there is none (steps-less
    /// seeds and misses both read as null).</summary>
    public TeachingTourDto? TourFor(string? controlKey)
        => controlKey is { Length: > 0 } && _byControlKey.TryGetValue(controlKey, out TeachingTourDto? tour)
            ? tour
            : null;

    /// <summary>True when the first-visit tour may start for this tour — the switch is on and the user hasn't
    /// completed it.</summary>
    public bool ShouldAutoPlay(TeachingTourDto tour) => ShowTips && tour.Progress?.Completed != true;

    /// <summary>
    /// The step index to play on open: the first step ordered at or after <c>LastStep</c>, or the first step
    /// when none qualify. A fresh or finished tour resumes at 0.
    /// </summary>
    public static int ResumeIndex(TeachingTourDto tour)
    {
        TeachingTourProgressDto? progress = tour.Progress;
        // LastStep holds a step Order, not an index; 0 or less means nothing saved worth resuming.
        if (progress is null || progress.Completed || progress.LastStep <= 0)
        {
            return 0;
        }

        // Matches by Order, so gaps still resume: Orders 10, 20, 30 with LastStep 20 give index 1;
        // LastStep 25 gives index 2. A LastStep beyond every Order falls back to the first step.
        int resume = tour.Steps.FindIndex(s => s.Order >= progress.LastStep);
        return resume >= 0 ? resume : 0;
    }

    /// <summary>True when the user closed the tour partway through (a saved <c>LastStep &gt; 0</c> that isn't
    /// completed).</summary>
    public static bool IsPaused(TeachingTourDto tour)
    {
        TeachingTourProgressDto? progress = tour.Progress;
        return progress is { Completed: false, LastStep: > 0 };
    }

    /// <summary>
    /// Saves progress for a tour (or its completion, with <paramref name="completed"/>).
    /// <paramref name="stepIndex"/> is the index of the step showing; the saved <c>LastStep</c> is that step's
    /// <see cref="TeachingTourStepDto.Order"/> (0 when the tour has no steps). The copy keeps
    /// <see cref="TeachingTourDto.Version"/>. Best-effort: a failed save is logged and swallowed, and the local
    /// copy still updates so a reopen this session resumes correctly.
    /// </summary>
    public async Task SaveProgressAsync(TeachingTourDto tour, int stepIndex, bool completed)
    {
        // This tour is never persisted, so it starts fresh every time it is shown.
        if (tour.TourKey == AiPointerTourKey) return;
        if (Galtaro.Shell.Services.Corkboard.CorkboardDemo.IsActive) return; // sandbox demo suppresses tips

        // Clamped so an out-of-range index saves the nearest step: with 3 steps, index 7 saves the
        // Order of step 2 and index -1 saves step 0.
        int order = tour.Steps.Count == 0 ? 0 : tour.Steps[Math.Clamp(stepIndex, 0, tour.Steps.Count - 1)].Order;
        TeachingTourProgressDto progress = new() { Version = tour.Version, LastStep = order, Completed = completed };
        // Updated before the call so a reopen this session resumes here even if the save throws.
        tour.Progress = progress;

        try
        {
            await _client.GaltaroTenant.TeachingTips.SaveProgressAsync(tour.TourKey, progress);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Teaching tips: could not save progress for {TourKey}.", tour.TourKey);
        }
    }

    /// <summary>
    /// Sets and persists the "Show teaching tips" switch. Best-effort: logs and keeps the new value on failure.
    /// </summary>
    public async Task SetShowTipsAsync(bool showTips)
    {
        // Set before the save so the UI follows the switch at once; a failed save does not revert
        // it.
        ShowTips = showTips;

        try
        {
            await _client.GaltaroTenant.TeachingTips.SaveSettingsAsync(new TeachingTipSettingsDto { ShowTips = showTips });
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Teaching tips: could not save the Show teaching tips switch.");
        }

        // Raised whether or not the save succeeded, since the local value already changed.
        Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Clears the progress of every loaded tour and on the server, so all tours play again. Best-effort: a
    /// failed reset is logged and the local progress stays cleared.
    /// </summary>
    public async Task ResetAsync()
    {
        // Only tours indexed this session are cleared locally; step-less tours were never loaded.
        foreach (TeachingTourDto tour in _byControlKey.Values)
        {
            tour.Progress = null;
        }

        try
        {
            await _client.GaltaroTenant.TeachingTips.ResetProgressAsync();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Teaching tips: could not reset progress.");
        }

        // Raised even when the server reset fails, because local progress is already cleared.
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
