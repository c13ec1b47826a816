using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using AGUI.Abstractions;
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto.Ai;
using Galtaro.Shell.Services.Corkboard;

namespace Galtaro.Shell.Services.Ai;

/// <summary>
/// One open assistant chat, with its own history, checklist and credit total.
/// </summary>
public sealed class AiAgentSession
{
    /// <summary>
    /// Tool call ids made up by the example carry this prefix, so they are never sent
    /// back to the server as results.
    /// </summary>
    public const string ExampleIdPrefix = "example-";

    /// <summary>
    /// The form it asks the host application to open for a brand-new support chat, and
    /// the form it asks to have in the message box while it writes the request.
    /// </summary>
    public const string SupportChatOpenForm = "support-chat-open";

    public const string SupportChatForm = "support-chat";

    /// <summary>
    /// The prefix the host's "fill_form" result carries when it did what was asked.
    /// </summary>
    public const string SupportChatFilled = "Filled";

    /// <summary>
    /// The request it writes into the support message box. The person checks it, reads
    /// it and clicks Send themselves.
    /// </summary>
    public const string ExampleSupportRequest = "We would like to turn on Xander, the AI assistant, for our account. Please send us the plans and pricing.";

    /// <summary>
    /// Counts retries, not attempts, so a run can make up to four connections.
    /// </summary>
    private const int MaxReconnects = 3;

    /// <summary>
    /// How long to wait after a dropped connection before re-attaching.
    /// </summary>
    private static readonly TimeSpan ReconnectDelay = TimeSpan.FromSeconds(1);

    /// <summary>
    /// How long the bubble is left on its own before the grey "thinking" line appears
    /// again. The client cannot see the server working between ticks, and a beat or
    /// two of silence where the tool used to be read as a dropped connection.
    /// </summary>
    private static readonly TimeSpan WorkingResumeDelay = TimeSpan.FromMilliseconds(800);

    /// <summary>
    /// The one tool the client offers: point at a control and wait for the user.
    /// </summary>
    private static readonly AGUITool PointAtTool = new()
    {
        Name = "point_at",
        Description = "Point at a control on the user's screen (by its AutomationId) with a short instruction. Returns once the user has dealt with it.",
        Parameters = JsonDocument
            .Parse("""{"type":"object","properties":{"anchorId":{"type":"string"},"text":{"type":"string"}},"required":["anchorId","text"]}""")
            .RootElement.Clone()
    };

    private readonly IGaltaroClient _client;
    private readonly ILogger _logger;
    private readonly string _threadId;
    private JsonNode? _state;
    private CancellationTokenSource? _attempt;

    private bool _typing;
    private readonly CancellationTokenSource _exampleCts = new();
    private bool _asking;
    private bool _assisted;
    private AiAgentSession.ExampleStage _stage;
    /// <summary>
    /// Set only through CreateExample. When it is false, the example explains the add-on and ends
    /// without pointing anywhere.
    /// </summary>
    private bool _supportAvailable;
    private string? _pendingId;
    private AiChatLine? _lastAgentLine;

    /// <summary>
    /// How long each thinking message is shown before the next.
    /// </summary>
    private static readonly TimeSpan ThinkingStep = TimeSpan.FromMilliseconds(1000);

    /// <summary>
    /// The thinking messages, in order; the last stays up for the rest of the wait.
    /// </summary>
    private static readonly string[] ThinkingMessages =
    {
        "Thinking",
        "Analyzing your question"
    };

    /// <summary>
    /// The question the example types for the user first.
    /// </summary>
    private const string ExampleQuestion = "How do I enable the AI feature?";
    
    /// <summary>
    /// The conversation as it goes to the server. Tool results are appended here for every step
    /// closed, whether completed, typed over or superseded.
    /// </summary>
    private readonly List<AGUIMessage> _history = new();
    private readonly Dictionary<string, AiChatLine> _lineByToolCall = new();
    private readonly List<AiStepReplayDto> _unsentSteps = new();
    private (int Id, string Name) _me = (0, "You");
    /// <summary>
    /// Ids of steps handed to the host and still awaiting a result. The example's own ids are
    /// included as well.
    /// </summary>
    private readonly HashSet<string> _openToolCalls = new();

    /// <summary>
    /// The open step whose pointer the user has hidden, if any.
    /// </summary>
    private string? _hiddenPointerId;

    /// <summary>
    /// The grey working line currently in Lines, or null when none is shown.
    /// </summary>
    private AiChatLine? _working;

    /// <summary>
    /// Cancels the ticking of the grey "Thinking" line.
    /// </summary>
    private CancellationTokenSource? _workingTicks;

    /// <summary>
    /// Compared in ResumeWorkingSoon, so any start or stop made after a resume was scheduled
    /// cancels it.
    /// </summary>
    private int _workingVersion;

    public AiAgentSession(IGaltaroClient client, ILogger logger, Guid? sessionId = null)
    {
        _client = client;
        _logger = logger;
        // Subscribed before the greeting is added, so every change to the transcript, including
        // this first line, re-runs the replay-button pass.
        Lines.CollectionChanged += (_, _) => RefreshReplay();
        SessionId = sessionId ?? Guid.NewGuid();
        // The "N" format gives the 32 hex digits with no hyphens. The thread id is therefore fixed
        // for the life of the session and derived from its id.
        _threadId = SessionId.ToString("N");
        if (sessionId is null)
            Lines.Add(AiChatLine.Agent("Hi, I'm Xander. Ask me for help with a task and I'll walk you through it."));
        else Suggestions.Clear();
    }

    public System.Collections.ObjectModel.ObservableCollection<AiChatLine> Lines { get; } = new();
    public ObservableCollection<AiChecklistStep> Steps { get; } = new();
    public ObservableCollection<AiSuggestion> Suggestions { get; } =
        new()
        {
            new AiSuggestion("What can you do?", "reply", null),
            new AiSuggestion("Help me add a new customer", "reply", null)
        };
    public string ChecklistTitle { get; private set; } = string.Empty;
    public string Personality { get; set; } = "friendly";
    public Guid SessionId { get; }
    public Func<string>? CurrentScreen { get; set; }
    public Func<string>? CurrentRecord { get; set; }
    public int SessionCredits { get; private set; }

    /// <summary>
    /// Raised when a run has finished, whether it succeeded or not.
    /// </summary>
    public event Action? RunCompleted;

    public bool IsBusy { get; private set; }
    public bool IsClosed { get; private set; }
    public event Action? Closed;
    public event Action<string>? StatusChanged;
    public event Action? ChecklistChanged;
    public event Action<string, string, string>? PointAtRequested;
    public event Action<string, string>? FillFormRequested;

    /// <summary>Send what the user wrote: add it to the transcript and run the agent.</summary>
    public async Task SendAsync(string text, bool typeOut = false)
    {
        if (IsExample)
        {
            await ExampleReplyAsync(text);
            return;
        }
        // A step that was open gets closed off before the next thing is said: the server
        // holds it open and is still waiting for its result, and without this it is
        // counted open forever while the message gets answered as if it were not there.
        AbandonOpenToolCalls();
        _history.Add(new AGUIUserMessage { Id = NewId(), Content = text });
        // TypeUserAsync needs at least one character. With the length check, an empty or
        // one-character text is added as a whole line instead.
        if (typeOut && text.Length > 1)
        {
            // One that was read off the screen goes into the transcript a character at a
            // time, as one that had to be typed would, and stays busy until it has all
            // been typed.
            IsBusy = true;
            await TypeUserAsync(text);
        }
        else Lines.Add(AiChatLine.User(text, _me.Id, _me.Name));
        await RunAsync();
    }

    /// <summary>
    /// Raised when the user has typed over open steps instead of finishing them, so the
    /// host can take their pointers down.
    /// </summary>
    public event Action? PointersAbandoned;

    private void AbandonOpenToolCalls()
    {
        if (_openToolCalls.Count == 0) return;
        foreach (string toolCallId in _openToolCalls)
        {
            _history.Add(new AGUIToolMessage
            {
                Id = NewId(),
                ToolCallId = toolCallId,
                Content = "The user did not finish this step. They sent you a message instead: read it and answer it."
            });
        }
        _openToolCalls.Clear();
        // Nothing is open any more, so nothing stays hidden.
        _hiddenPointerId = null;
        RefreshReplay();
        PointersAbandoned?.Invoke();
    }

    public async Task LoadMeAsync()
    {
        // Who is signed in is for labelling the user's lines, and for nothing else, so on
        // a failure they simply go in unlabelled rather than stopping the assistant
        // opening.
        try
        {
            var me = await _client.GaltaroTenant.User.GetMeDetailAsync();
            _me = (me.Id, string.IsNullOrWhiteSpace(me.EntityName) ? "You" : me.EntityName);
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "AI agent: could not load the signed-in user; lines say You.");
        }
    }

    /// <summary>Rebuilds the state and transcript from a saved session.</summary>
    public void Restore(AiSessionDetailDto detail)
    {
        Personality = detail.Personality;
        _history.Clear();
        Lines.Clear();

        if (!string.IsNullOrWhiteSpace(detail.MessagesJson))
        {
            using var doc = JsonDocument.Parse(detail.MessagesJson);
            foreach (var el in doc.RootElement.EnumerateArray())
            {
                var msg = JsonSerializer.Deserialize(
                    el, AGUIJsonSerializerContext.Default.AGUIMessage);
                if (msg is null) continue;
                _history.Add(msg);

                if (msg is AGUIUserMessage user)
                {
                    // Restored user lines take whoever is loaded in _me at this moment. If
                    // LoadMeAsync has not run yet, they fall back to "You".
                    Lines.Add(AiChatLine.User(user.Content.ToString() ?? string.Empty, _me.Id, _me.Name));
                }
                else if (msg is AGUIAssistantMessage asst)
                {
                    if (!string.IsNullOrEmpty(asst.Content))
                        Lines.Add(AiChatLine.Agent(asst.Content));
                    // A tool call belongs to the latest agent bubble, even when this assistant
                    // message carried no text of its own. A call made before any agent bubble
                    // exists gets no bubble.
                    var line = Lines.LastOrDefault(l => !l.FromUser);
                    if (line is not null)
                        foreach (var call in asst.ToolCalls ?? new List<AGUIToolCall>())
                            _lineByToolCall[call.Id] = line;
                }
            }
        }

        AttachSteps(detail.Steps);
        if (!string.IsNullOrWhiteSpace(detail.StateJson))
        {
            _state = JsonNode.Parse(detail.StateJson);
            RefreshChecklist();
        }
        Status(detail.Title is { } t ? $"Resumed: {t}" : "Resumed.");
    }
    
    /// <summary>
    /// Replays a completed session step-by-step from the server, without tokens or
    /// credits.
    /// </summary>
    public async Task ReplayAsync(AiSessionDetailDto detail)
    {
        IsBusy = true;
        Lines.Clear();
        Steps.Clear();
        Status("Replaying (no credits used)…");
        try
        {
            var run = new RunReader(this, replay: true);
            await foreach (var evt in _client.GaltaroTenant.Ai.ReplaySessionAsync(SessionId))
                run.Handle(evt);
            Status("Replay finished. You can carry on from here.");
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "AI agent: replay of session {SessionId} failed.", SessionId);
            Status("The replay could not be loaded.");
        }
        finally
        {
            IsBusy = false;
        }

        // Replay is read-only, then we flip to live mode
        var restored = Lines.ToList();
        Restore(detail);
        Lines.Clear();
        foreach (var line in restored)
            Lines.Add(line);
        Status("Replay finished. You can carry on from here.");
    }

    /// <summary>Keep a step so the next run sends it along, and attach it to its bubble.</summary>
    public void RecordStep(AiStepReplayDto step)
    {
        // An example's steps are only attached to their bubbles and never kept for the
        // next run; a step with an example id outside an example is dropped.
        if (IsExample || step.ToolCallId.StartsWith(ExampleIdPrefix, StringComparison.Ordinal))
        {
            if (IsExample)
                AttachSteps([step]);
            return;
        }
        _unsentSteps.Add(step);
        AttachSteps([step]);
    }

    private void AttachSteps(IEnumerable<AiStepReplayDto> steps)
    {
        foreach (var step in steps)
        {
            if (_lineByToolCall.TryGetValue(step.ToolCallId, out var line))
                line.Step = step;
        }

        RefreshReplay();
    }

    /// <summary>
    /// True while at least one step is waiting on the user.
    /// </summary>
    public bool IsWaitingOnStep => _openToolCalls.Count > 0;

    public bool IsToolCallOpen(string toolCallId) => _openToolCalls.Contains(toolCallId);

    public void SetPointerHidden(string toolCallId, bool hidden)
    {
        if (!_openToolCalls.Contains(toolCallId)) return;
        // Hiding this one replaces whichever step was hidden before; shown again, it
        // clears the hidden step only if it was this one.
        _hiddenPointerId = hidden ? toolCallId : _hiddenPointerId == toolCallId ? null : _hiddenPointerId;
        RefreshReplay();
    }

    /// <summary>
    /// A step that the agent left talking over itself: its next message put a point on
    /// the screen in the same answer, so this point is no longer on anyone's screen and
    /// waiting on it would stall the transcript. Closed off on the server like one that
    /// was typed over.
    /// </summary>
    public void SupersedeToolCall(string toolCallId)
    {
        if (!_openToolCalls.Remove(toolCallId)) return;
        if (_hiddenPointerId == toolCallId) _hiddenPointerId = null;
        // Example ids were never sent to the server, so no tool result is written for them.
        if (!IsExample && !toolCallId.StartsWith(ExampleIdPrefix, StringComparison.Ordinal))
        {
            _history.Add(new AGUIToolMessage
            {
                Id = NewId(),
                ToolCallId = toolCallId,
                Content = "Not shown: your next pointer in the same answer replaced it. Point at one thing at a time."
            });
        }
        RefreshReplay();
    }

    /// <summary>
    /// Puts each bubble's replay button in the right state: an open step's button only
    /// shows its hidden tip again, and while any point is left open or a run is busy
    /// everything else is switched off with the reason spelled out.
    /// </summary>
    private void RefreshReplay()
    {
        // "Busy" means any step is still waiting on the user, or a run is in progress. Either one
        // disables replaying every step that is not open.
        bool busy = _openToolCalls.Count > 0 || IsBusy;
        foreach (var line in Lines)
        {
            if (line.Step is not { } step) continue;
            if (_openToolCalls.Contains(step.ToolCallId))
            {
                // One open point is the one on screen now, either way: shown, or hidden
                // by the person.
                bool hidden = _hiddenPointerId == step.ToolCallId;
                line.SetReplay(hidden, hidden ? "Show this tip again." : "You're already on this step.");
            }
            else line.SetReplay(!busy, busy ? "Finish the step Xander is showing first, then you can replay this one." : "Show this step again on screen. Uses no credits.");
        }
    }

    /// <summary>Adds a note to the transcript without starting a new agent turn.</summary>
    public void AddNote(string text)
        => Lines.Add(AiChatLine.Agent(text));

    /// <summary>
    /// Report what the user did about an open step: it goes back as that step's tool
    /// result so the model can advance. Outside the example, does nothing for a step
    /// that is no longer open.
    /// </summary>
    public Task CompleteToolCallAsync(string toolCallId, string result)
    {
        // Closed off here first, so the replay buttons are refreshed at once.
        bool wasOpen = _openToolCalls.Remove(toolCallId);
        if (wasOpen && _hiddenPointerId == toolCallId)
        {
            _hiddenPointerId = null;
        }
        if (wasOpen) RefreshReplay();

        if (IsExample)
            return AdvanceExampleAsync(toolCallId, result);
        // An example id outside an example has no server-side tool call to answer, so nothing is
        // sent.
        if (toolCallId.StartsWith(ExampleIdPrefix, StringComparison.Ordinal))
            return Task.CompletedTask;
        // A result for a step that was already closed is dropped. This covers one typed over or
        // superseded, so the server never gets two results for one call.
        if (!wasOpen)
            return Task.CompletedTask;
        _history.Add(new AGUIToolMessage
        {
            Id = NewId(),
            ToolCallId = toolCallId,
            Content = result
        });
        return RunAsync();
    }

    /// <summary>Cancels the current attempt's connection.</summary>
    public void DropConnection()
    {
        try
        {
            // DisposeAsync has already run by the time the window repeats this in its own
            // cleanup, and cancelling a disposed CTS throws rather than doing nothing.
            _attempt?.Cancel();
        }
        catch (ObjectDisposedException)
        {
        }
    }

    private async Task<AiChatLine> SayAsync(string text, Action<AiChatLine>? whileTyping = null)
    {
        _typing = true;
        // Starts with its first few characters up front.
        var line = AiChatLine.Agent(text[..Math.Min(MaxCharsPerTick, text.Length)]);
        _lastAgentLine = line;
        Lines.Add(line);
        try
        {
            // With no callback, fired starts true and the callback is never called.
            bool fired = whileTyping is null;
            for (int n = MaxCharsPerTick; n < text.Length && !Cancelled; n += MaxCharsPerTick)
            {
                await Task.Delay(AgentTypeTick);
                line.Text = text[..Math.Min(n + MaxCharsPerTick, text.Length)];
                // Part way through is early enough to be happening on screen by the time
                // the person reads it, without waiting on the whole line first.
                if (!fired && n >= text.Length / MaxCharsPerTick) { fired = true; whileTyping!(line); }
            }
            // A line too short to enter the loop (3 characters or fewer) still gets its callback
            // here, unless the example was cancelled.
            if (!fired && !Cancelled) whileTyping!(line);
            // If the example is cancelled, the line is left part-typed, and a callback that has
            // not fired never runs.
            if (!Cancelled) line.Text = text;
        }
        finally { _typing = false; }
        return line;
    }

    private static string NewId() => Guid.NewGuid().ToString("N");

    private static string StepsJson(IEnumerable<AiStepReplayDto> steps)
    {
        var array = new JsonArray();
        foreach (var step in steps)
        {
            array.Add(new JsonObject
            {
                ["toolCallId"] = step.ToolCallId,
                ["tool"] = step.Tool,
                ["controlKey"] = step.ControlKey,
                ["anchorId"] = step.AnchorId,
                ["text"] = step.Text,
                ["form"] = step.Form,
                ["entityId"] = step.EntityId,
                ["importBatchId"] = step.ImportBatchId,
                ["importStep"] = step.ImportStep
            });
        }
        return array.ToJsonString();
    }

/// <summary>
    /// One run of the agent: the run goes out and the replies come back as the server
    /// produces them, and when the connection drops without the run having settled,
    /// the run is asked for again from how many events arrived, up to three times.
    /// </summary>
    private async Task RunAsync()
    {
        IsBusy = true;
        Suggestions.Clear();
        var input = new RunAgentInput
        {
            ThreadId = _threadId,
            RunId = NewId(),
            Messages = new List<AGUIMessage>(_history),
            Tools = new List<AGUITool> { PointAtTool },
            Context = new List<AGUIContext>
            {
                new() { Description = "personality", Value = Personality },
                new() { Description = "current_screen", Value = CurrentScreen?.Invoke() ?? string.Empty },
                new() { Description = "current_record", Value = CurrentRecord?.Invoke() ?? string.Empty },
                new() { Description = "step_replay", Value = StepsJson(_unsentSteps) }
            }
        };
        // The steps travel inside input. The same input is resent on every reconnect, so clearing
        // the list here does not lose them for a resumed attempt.
        _unsentSteps.Clear();
        
        var run = new RunReader(this);
        int received = 0;
        int reconnects = 0;
        Status(string.Empty);
        StartWorking();
        try
        {
            while (true)
            {
                // Each attempt gets its own source, so DropConnection cancels only the attempt in
                // flight, and a reconnect starts with a token that is not yet cancelled.
                using var attempt = new CancellationTokenSource();
                _attempt = attempt;
                try
                {
                    await foreach (var evt in _client.GaltaroTenant.Ai.RunAgentAsync(input, received, attempt.Token))
                    {
                        // The count is passed back to RunAgentAsync on each attempt, so the server
                        // can skip events this client has already handled.
                        received++;        // counted before handling, so nothing repeats on resume
                        run.Handle(evt);
                    }
                    break;
                }
                catch (Exception ex) when (IsDrop(ex, attempt) && reconnects < MaxReconnects)
                {
                    reconnects++;
                    _logger.LogInformation(ex, "AI agent: stream dropped after {Events} events; re-attaching ({Try}).", received, reconnects);
                    Status($"Connection dropped after {received} events. Reconnecting ({reconnects} of {MaxReconnects})…");
                    await Task.Delay(ReconnectDelay);
                    // Loops to resume from the events already counted.
                }
            }
            Status(reconnects > 0 ? $"Done (recovered from {reconnects} dropped connection{(reconnects == 1 ? "" : "s")})." : "Done.");
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "AI agent run failed.");
            Status("The assistant could not be reached. Please try again.");
        }
        finally
        {
            _attempt = null;
            StopWorking();
            IsBusy = false;
            RefreshReplay();
        }
        // Raised after the finally block, so listeners see IsBusy already false. The steps from
        // this run are not yet open at that point; they are opened below.
        RunCompleted?.Invoke();
        // The assistant's half of this turn joins the history, and the steps it asked
        // for are opened and handed to the host.
        _history.AddRange(run.AssistantMessages);
        // Opened only once the run is over. While the stream is still arriving, a point is not
        // counted open, and the host is not asked to show it until the whole answer is in.
        foreach (var (toolCallId, anchorId, text) in run.PointAts)
        {
            _openToolCalls.Add(toolCallId);
            PointAtRequested?.Invoke(toolCallId, anchorId, text);
        }
        foreach (var (toolCallId, form) in run.FillForms)
        {
            _openToolCalls.Add(toolCallId);
            FillFormRequested?.Invoke(toolCallId, form);
        }
        RefreshReplay();
    }

    /// <summary>
    /// A dropped connection is worth another go: the attempt was cancelled, or the
    /// network failed.
    /// </summary>
    private static bool IsDrop(Exception ex, CancellationTokenSource attempt)
        => (ex is OperationCanceledException && attempt.IsCancellationRequested)
           || ex is System.Net.Http.HttpRequestException or IOException;
    
    private void Status(string text) => StatusChanged?.Invoke(text);
    
    private void RaiseChecklistChanged() => ChecklistChanged?.Invoke();

    /// <summary>
    /// The grey "Thinking" line under the transcript, with a running count of the time
    /// spent. It stays until the run finishes or a bubble is started, which takes its
    /// place.
    /// </summary>
    private void StartWorking()
    {
        // Stopping first means at most one grey line and one ticking loop exist at a time.
        StopWorking();
        var line = AiChatLine.Working(WorkingText(TimeSpan.Zero));
        _working = line;
        var cts = _workingTicks = new CancellationTokenSource();
        Lines.Add(line);
        // Not awaited on purpose: the ticking runs on its own until the token is cancelled by
        // StopWorking.
        TickWorkingAsync(line, Stopwatch.StartNew(), cts.Token);
    }

    /// <summary>
    /// Picks the grey "Thinking" line back up after a short delay once a message has
    /// ended, so a silence while the server works does not read as a dropped connection.
    /// </summary>
    private async void ResumeWorkingSoon()
    {
        // Each call takes a new version number. StopWorking also bumps the version, so a later
        // call, or a stop, makes this delayed resume do nothing. It also stands down when the run
        // is no longer busy or a working line is already showing.
        int version = ++_workingVersion;
        await Task.Delay(WorkingResumeDelay);
        if (version == _workingVersion && IsBusy && _working is null)
            StartWorking();
    }

    private void StopWorking()
    {
        _workingVersion++;
        _workingTicks?.Cancel();
        _workingTicks = null;
        if (_working is { } line)
        {
            _working = null;
            Lines.Remove(line);
        }
    }

    private static async Task TickWorkingAsync(AiChatLine line, Stopwatch clock, CancellationToken ct)
    {
        try
        {
            while (!ct.IsCancellationRequested)
            {
                await Task.Delay(WorkingTick, ct);
                line.Text = WorkingText(clock.Elapsed);
            }
        }
        catch (OperationCanceledException) { }
    }

    private static string WorkingText(TimeSpan elapsed)
    {
        // For example, 75 s reads "Thinking  1m 15s" and 42 s reads "Thinking  42s".
        return elapsed.TotalSeconds >= 60
            ? $"Thinking  {(int)elapsed.TotalMinutes}m {elapsed.Seconds}s"
            : $"Thinking  {(int)elapsed.TotalSeconds}s";
    }
    
    /// <summary>The whole state, as the server sends it on first attach.</summary>
    private void ApplySnapshot(JsonElement snapshot)
    {
        _state = JsonNode.Parse(snapshot.GetRawText());
        RefreshChecklist();
    }

    /// <summary>The state as an RFC 6902 patch against what is already held.</summary>
    private void ApplyDelta(JsonElement patch)
    {
        // A delta that arrives before any snapshot or restored state has nothing to patch, so it
        // is dropped.
        if (_state is null || patch.ValueKind != JsonValueKind.Array) return;
        foreach (var op in patch.EnumerateArray())
        {
            var kind = op.GetProperty("op").GetString();
            // Only "replace" and "add" are applied. Any other op, such as "remove", "move" or
            // "test", is skipped, so the held state can drift from the server's until the next
            // snapshot.
            if (kind is not ("replace" or "add")) continue;

            // A path such as "/steps/1/status" splits into "steps", "1", "status". Every part but
            // the last is walked: here, into the array "steps" and then its item 1. The last part
            // is then set on the node reached. A numeric part indexes only when the node is an
            // array; otherwise it is used as a property name.
            var parts = op.GetProperty("path").GetString()!.Trim('/').Split('/');
            JsonNode? node = _state;
            for (var i = 0; i < parts.Length - 1 && node is not null; i++)
                node = int.TryParse(parts[i], out var index) && node is JsonArray array
                    ? array[index]
                    : node[parts[i]];

            var value = JsonNode.Parse(op.GetProperty("value").GetRawText());
            var leaf = parts[^1];
            // An "add" on an array index inserts before that index, and a "replace" overwrites the
            // item there. If the walk stopped on a missing node, or on something other than an
            // object or array, the op changes nothing.
            if (node is JsonArray leafArray && int.TryParse(leaf, out var leafIndex))
            {
                if (kind == "add") leafArray.Insert(leafIndex, value);
                else leafArray[leafIndex] = value;
            }
            else if (node is JsonObject leafObject)
                leafObject[leaf] = value;
        }
        RefreshChecklist();
    }

    private void RefreshChecklist()
    {
        ChecklistTitle = _state?["title"]?.GetValue<string>() ?? string.Empty;
        Steps.Clear();
        if (_state?["steps"] is JsonArray steps)
            foreach (var step in steps)
                Steps.Add(new AiChecklistStep(
                    step?["text"]?.GetValue<string>() ?? string.Empty,
                    step?["status"]?.GetValue<string>() ?? "pending"));
        ChecklistChanged?.Invoke();
    }

    // ===========================================================================================
    //  THE EXAMPLE
    //
    //  Walks someone with no Xander through asking support to turn it on. Every point the
    //  agent would make is scripted here instead, and the session is marked an example.
    // ===========================================================================================

    private const int MaxCharsPerTick = 3;
    
    // How fast the user's and the agent's lines are typed out in the example.
    private static readonly TimeSpan UserTypeTick = TimeSpan.FromMilliseconds(45);

    private static readonly TimeSpan AgentTypeTick = TimeSpan.FromMilliseconds(30);

    /// <summary>
    /// How often the grey "thinking" line's count is rewritten while the server works.
    /// </summary>
    private static readonly TimeSpan WorkingTick = TimeSpan.FromMilliseconds(500);

    /// <summary>
    /// The pause before the example's thinking line shows.
    /// </summary>
    private static readonly TimeSpan BeforeThinking = TimeSpan.FromMilliseconds(500);

    /// <summary>
    /// How long Help is given to settle after it is opened.
    /// </summary>
    private static readonly TimeSpan ExampleSettleDelay = TimeSpan.FromMilliseconds(700);


    /// <summary>
    /// Creates a session that plays the scripted example instead of running the agent.
    /// </summary>
    public static AiAgentSession CreateExample(IGaltaroClient client, ILogger logger, bool supportAvailable)
    {
        // The base constructor already added the greeting. Example suggestions are cleared so only
        // scripted ones appear.
        var session = new AiAgentSession(client, logger)
        {
            IsExample = true,
            _supportAvailable = supportAvailable
        };
        session.Suggestions.Clear();
        return session;
    }

    public bool IsExample { get; private set; }

    /// <summary>
    /// Asks the workspace to show a form and waits, so the example can point into it right
    /// after.
    /// </summary>
    public Func<string, Task>? ExampleNavigator { get; set; }

    public event Action? PointerCloseRequested;

    private bool Cancelled => _exampleCts.IsCancellationRequested;

    public void CancelExample() => _exampleCts.Cancel();

    /// <summary>
    /// Runs the whole opening of the example. Cancelling stops it at the next check and leaves
    /// whatever is already in the transcript.
    /// </summary>
    public async Task StartExampleAsync()
    {
        // Made up front, so what the reader reads is attributed to them; this is the only
        // call the example makes to the server.
        await LoadMeAsync();
        await TypeUserAsync(ExampleQuestion);
        // ThinkingStep × (2 messages + 1) is 3 s. That is one second per message, with the last
        // one held for one more second.
        await ThinkAsync(ThinkingStep * (ThinkingMessages.Length + 1));
        if (Cancelled) return;

        if (!_supportAvailable)
        {
            await SayAsync("AI is an add-on that Brightwell support turns on for your company. Help isn't available to you here, so please contact Brightwell support and ask them to turn on the AI add-on.");
            Finish();
            return;
        }

        SetChecklist(0);
        await PointAsync(
            "AI is an add-on that Brightwell support turns on for your company. The quickest way to ask is a message to support, and I'll show you where. " +
            "First, click the ? button in the left-hand menu now. It's the question mark near the bottom, and it opens Help.",
            HelpAnchor,
            "Click the ? button now. It opens Help.",
            ExampleStage.Start);
    }

    private async Task ExampleReplyAsync(string text)
    {
        // Ignored while something is being asked already, while there is nothing waiting
        // on a reply, or once the example is cancelled.
        if (_asking || _pendingId is null || Cancelled) return;
        
        _asking = true;
        try
        {
            // Waits for the line being typed to finish first.
            while (_typing && !Cancelled) await Task.Delay(50);
            if (Cancelled) return;

            Suggestions.Clear();
            await TypeUserAsync(text);

            // Asked for help while a point is out: the example does it for them once
            // that point is answered, and the pointer comes down now.
            if (_stage is ExampleStage.HelpOpened or ExampleStage.ChatOpened)
            {
                _assisted = true;
                PointerCloseRequested?.Invoke();
            }
            // Shown while it works, the way the model's own replies are shown in a
            // conversation.
            await ThinkAsync(ThinkingStep + ThinkingStep / 2);
            if (Cancelled) return;

            if (_stage is ExampleStage.HelpOpened or ExampleStage.ChatOpened)
            {
                await SayAsync(_stage == ExampleStage.HelpOpened
                    ? "Sure, I'll click New chat for you now."
                    : "Sure, I'll type it for you now. It's a ready-written request: read it, and change or clear it if you like.");
                return;
            }
            
            // At the Send stage the example refuses. Sending is left to the person, and "Next
            // step" is offered to move on.
            if (_stage == ExampleStage.Typed) 
            {
                await SayAsync("No, actions that save data or send messages must be done by you. I'm not allowed to do those types of things. Click Send yourself if you want to send this request.");
                if (!Cancelled) Suggestions.Add(new AiSuggestion("Next step", "next", null));
            }
        }
        finally
        {
            _asking = false;
        }
    }

    private async Task AdvanceExampleAsync(string toolCallId, string result)
    {
        // The workspace's answers can surface after the step is cancelled, or for a point
        // the person skipped past; neither should move the example on.
        if (toolCallId != _pendingId) return;
        while ((_typing || _asking) && !Cancelled) await Task.Delay(50);
        if (Cancelled) return;
        // Cleared before the stage runs, so a reply typed meanwhile is ignored until the next
        // point sets a new id.
        _pendingId = null;
        // Read and reset together, so one "do it for me" request applies to the next advance only.
        bool assisted = _assisted;
        _assisted = false;
        switch (_stage)
        {
            case ExampleStage.Start:
                await OpenHelpAsync();
                if (Cancelled) return;
                SetChecklist(1);
                await PointAsync(
                    "Help is open. Now click the New chat button, next to Chats, to start a message to Brightwell support.",
                    NewChatAnchor, "Click New chat now, or click “Can you click it for me?” below and I'll do it for you.",
                    ExampleStage.HelpOpened, AskClick);
                break;
            case ExampleStage.HelpOpened:
                if (assisted)
                {
                    // The stage moves on before the host is asked, so the host's result is judged
                    // by the OpeningChat case.
                    _stage = ExampleStage.OpeningChat;
                    RequestHostForm(SupportChatOpenForm);
                }
                else await PointAtMessageBoxAsync();
                break;
            case ExampleStage.OpeningChat:
                // The host reports whether it opened the chat; if not, the example ends.
                if (!result.StartsWith(SupportChatFilled, StringComparison.Ordinal))
                    await CouldNotAsync();
                else await PointAtMessageBoxAsync();
                break;
            case ExampleStage.ChatOpened:
                if (assisted)
                {
                    _stage = ExampleStage.Filling;
                    RequestHostForm(SupportChatForm);
                }
                else await PointAtSendAsync();
                break;
            case ExampleStage.Filling:
                if (!result.StartsWith(SupportChatFilled, StringComparison.Ordinal))
                    await CouldNotAsync();
                else await PointAtSendAsync();
                break;
            case ExampleStage.Typed:
                // Passing the length marks every step done, with none current.
                SetChecklist(ExampleChecklist.Length);
                await SayAsync("That's the example. Nothing was sent unless you clicked Send. Close the example when you're done; the real Xander walks you through your own tasks the same way.");
                Finish();
                break;
        }
    }

    private Task PointAtMessageBoxAsync()
    {
        SetChecklist(2);
        return PointAsync(
            "The new chat is open. Now type your request in the message box: tell support you'd like to turn on Xander.",
            MessageBoxAnchor, "Type your request in the message box now, or click “Can you type it for me?” below and I'll type it for you.",
            ExampleStage.ChatOpened, AskType);
    }

    private Task PointAtSendAsync()
    {
        SetChecklist(3);
        return PointAsync("Now the message is ready to go. Click Send if you want to send this request to support.", SendAnchor, "Click Send if you want to send this request to support, or click “Can you click Send for me?” below.",
            ExampleStage.Typed, AskSend);
    }

    private async Task CouldNotAsync()
    {
        await SayAsync("I couldn't do that, so please contact Brightwell support and ask them to turn on the AI add-on.");
        Finish();
    }

    // The replies the example offers under a point.
    private const string AskClick = "Can you click it for me?";
    private const string AskType = "Can you type it for me?";
    private const string AskSend = "Can you click Send for me?";

    // The AutomationIds of the controls the example points at.
    private const string HelpAnchor = "NavHelpItem";
    private const string NewChatAnchor = "HelpNewChatButton";
    private const string MessageBoxAnchor = "NewChatMessageBox";
    private const string SendAnchor = "NewChatSendButton";
    private const string SuggestionsAnchor = "AiSuggestions";

    private void RequestHostForm(string form)
    {
        // A host form request is tracked like a point: it is pending and open, and tied to the
        // latest agent bubble so its step shows there.
        var id = NewExampleId();
        _pendingId = id;
        _openToolCalls.Add(id);
        if (_lastAgentLine is not null) _lineByToolCall[id] = _lastAgentLine;
        FillFormRequested?.Invoke(id, form);
    }
    
    /// <summary>
    /// Shows the example's checklist, with the steps before <paramref name="current"/> done.
    /// </summary>
    private void SetChecklist(int current)
    {
        ChecklistTitle = "Ask Brightwell to turn on Xander";
        Steps.Clear();
        for (int i = 0; i < ExampleChecklist.Length; i++)
            Steps.Add(new AiChecklistStep(ExampleChecklist[i], i < current ? "done" : i == current ? "current" : "pending"));
        RaiseChecklistChanged();
    }

    /// <summary>Give a point as the live agent would: the card, the point and its wait.</summary>
    private async Task PointAsync(string text, string anchorId, string tip, ExampleStage stage, string? ask = null)
    {
        // The stage and pending id are set before the line is typed. An answer that comes back
        // while it types still matches and is handled after typing ends.
        _stage = stage;
        Suggestions.Clear();
        var id = NewExampleId();
        _pendingId = id;
        _openToolCalls.Add(id);
        // The suggestions and the pointer go up part way through the line; when there is
        // something to ask, the suggestions are pointed at too.
        var anchors = ask is null ? anchorId : $"{anchorId},{SuggestionsAnchor}";
        await SayAsync(text, whileTyping: line =>
        {
            _lineByToolCall[id] = line;
            if (ask is not null) Suggestions.Add(new AiSuggestion(ask, "reply", null));
            Suggestions.Add(new AiSuggestion("Next step", "next", null));
            PointAtRequested?.Invoke(id, anchors, tip);
        });
    }

    private async Task TypeUserAsync(string text)
    {
        // The first character goes in at once and the rest follow one every UserTypeTick (45 ms).
        // A 30-character question takes about 1.3 s. The text must not be empty.
        var line = AiChatLine.User(text[..1],_me.Id, _me.Name);
        Lines.Add(line);
        // Cancelling the example stops the typing and leaves the line part-typed.
        for (int i = 2; i <= text.Length && !Cancelled; i++)
        {
            await Task.Delay(UserTypeTick);
            line.Text = text[..i];
        }
    }

    /// <summary>Shows the example's thinking line, with its messages and a count, for
    /// <paramref name="duration"/>.
    /// </summary>
    private async Task ThinkAsync(TimeSpan duration)
    {
        // The half-second pause happens before any line exists, so cancelling during it leaves
        // nothing to remove.
        await Task.Delay(BeforeThinking);
        if (Cancelled) return;
        var status = AiChatLine.Working(ThinkingMessages[0] + "  0s");
        Lines.Add(status);
        Stopwatch clock = Stopwatch.StartNew();
        while (clock.Elapsed < duration && !Cancelled)
        {
            await Task.Delay(250);
            // picks the message by the time gone by: one line each ThinkingStep until the
            // last is reached, which stays up for the rest of the wait.
            string message = ThinkingMessages[Math.Min((int)(clock.Elapsed / ThinkingStep), ThinkingMessages.Length - 1)];
            status.Text = $"{message}  {(int)clock.Elapsed.TotalSeconds}s"; // shows the time beginning from 0s
        }
        // Removed even when cancelled, so no grey line is left behind.
        Lines.Remove(status);
    }
    
    /// <summary>Opens Help through the host and gives it a moment to settle.</summary>
    private async Task OpenHelpAsync()
    {
        Suggestions.Clear();
        if (Cancelled) return;
        // Without a navigator, Help is not opened, but the settle delay still runs.
        if (ExampleNavigator is { } show) await show("support");
        await Task.Delay(ExampleSettleDelay);
    }

    private void Finish()
    {
        _stage = ExampleStage.Done;
        // With no pending id, later replies and host answers are ignored.
        _pendingId = null;
        Suggestions.Clear();
        Suggestions.Add(new AiSuggestion("Close the example", "close-example", null));
    }

    private string NewExampleId() => ExampleIdPrefix + Guid.NewGuid().ToString("N");

    private sealed class RunReader
    {
        private AiAgentSession _session;
        private bool _replay;

        private readonly Dictionary<string, (AGUIAssistantMessage Message, AiChatLine Line, StringBuilder Text)>
            _texts = new();

        private readonly Dictionary<string, (string Name, StringBuilder Args)> _calls = new();

        public RunReader(AiAgentSession session, bool replay = false)
        {
            _session = session;
            _replay = replay;
        }

        public List<AGUIAssistantMessage> AssistantMessages { get; } = new();

        public List<(string ToolCallId, string AnchorId, string Text)> PointAts { get; } = new();

        public List<(string ToolCallId, string Form)> FillForms { get; } = new();

        private AGUIAssistantMessage? _current;
        private AiChatLine? _currentLine;

        public void Handle(BaseEvent evt)
        {
            switch (evt)
            {
                case TextMessageStartEvent start:
                    // The first sentence of the run is what the waiting has turned into:
                    // the grey line leaves as the bubble steps in.
                    _session.StopWorking();
                    var msg = new AGUIAssistantMessage { Id = start.MessageId, Content = string.Empty };
                    var line = AiChatLine.Agent(string.Empty);
                    _texts[start.MessageId] = (msg, line, new StringBuilder());
                    AssistantMessages.Add(msg);
                    _current = msg;
                    _currentLine = line;
                    _session.Lines.Add(line);
                    break;

                case TextMessageContentEvent content:
                    // Content for a message with no start event is dropped.
                    if (_texts.TryGetValue(content.MessageId, out var open))
                    {
                        open.Text.Append(content.Delta);
                        open.Line.Text = open.Text.ToString();
                    }
                    break;

                case TextMessageEndEvent end:
                    if (_texts.TryGetValue(end.MessageId, out var text))
                    {
                        text.Message.Content = text.Text.ToString();
                        // A replay has no run in progress to show working for.
                        if (_replay) break;
                        // The server is between messages now; the grey line comes back
                        // after a short delay unless something else arrives first.
                        _session.ResumeWorkingSoon();
                    }
                    break;

                case ToolCallStartEvent toolStart:
                    _calls[toolStart.ToolCallId] = (toolStart.ToolCallName, new StringBuilder());
                    break;

                case ToolCallArgsEvent toolArgs:
                    if (_calls.TryGetValue(toolArgs.ToolCallId, out var tool))
                        tool.Args.Append(toolArgs.Delta);
                    break;

                case ToolCallEndEvent toolEnd:
                    if (!_calls.TryGetValue(toolEnd.ToolCallId, out var call)) break;
                    // Tool calls that arrive before any text message still need an assistant
                    // message to carry them, so an empty one is made.
                    var assistant = _current ?? AddEmptyAssistant();
                    assistant.ToolCalls ??= new List<AGUIToolCall>();
                    // With no bubble in this run, the call is tied to the latest agent line in the
                    // transcript, skipping status lines such as the grey working one.
                    var rowLine = _currentLine ?? _session.Lines.LastOrDefault(l => !l.FromUser && !l.IsStatus);
                    if (rowLine is not null) _session._lineByToolCall[toolEnd.ToolCallId] = rowLine;
                    assistant.ToolCalls.Add(new AGUIToolCall
                    {
                        Id = toolEnd.ToolCallId,
                        Function = new AGUIToolCallFunction { Name = call.Name, Arguments = call.Args.ToString() }
                    });

                    if (call.Name == "fill_form" && !_replay)
                    {
                        // The arguments must be whole JSON by the end event. A malformed body
                        // throws here, and RunAsync reports the run as failed.
                        using var args = JsonDocument.Parse(call.Args.ToString());
                        FillForms.Add((toolEnd.ToolCallId,
                            args.RootElement.TryGetProperty("form", out var form) ? form.GetString() ?? string.Empty : string.Empty));
                    }

                    // In a replay, calls are recorded in the history shape only. No point or form
                    // is handed to the host.
                    if (call.Name is not "point_at" || _replay) break;

                    using (var args = JsonDocument.Parse(call.Args.ToString()))
                    {
                        // The anchorId property is required; without it GetProperty throws. The
                        // text property is optional and defaults to empty.
                        PointAts.Add((toolEnd.ToolCallId,
                            args.RootElement.GetProperty("anchorId").GetString() ?? string.Empty,
                            args.RootElement.TryGetProperty("text", out var pointText) ? pointText.GetString() ?? string.Empty : string.Empty));
                    }
                    break;

                case StateSnapshotEvent snapshot:
                    _session.ApplySnapshot(snapshot.Snapshot);
                    break;

                case StateDeltaEvent delta:
                    _session.ApplyDelta(delta.Delta);
                    break;

                // Steps read back from the server are attached only in a replay. In a live run the
                // client records steps itself through RecordStep, so this event is ignored there.
                case CustomEvent { Name: "step_replay", Value: { ValueKind: JsonValueKind.Object } replayValue }:
                    if (!_replay) break;
                    // The recording as the server reads it back out, attached to the
                    // bubble it belongs to.
                    var stored = JsonSerializer.Deserialize(replayValue, TenantAdminJsonContext.Default.AiStepReplayDto);
                    if (stored?.ToolCallId is { Length: > 0 }) _session.AttachSteps([stored]);
                    break;

                // The user's lines in a replay: nothing else carries what the user
                // actually said.
                case CustomEvent { Name: "user_message", Value: { ValueKind: JsonValueKind.String } userLine }:
                    if (!_replay) break;
                    _session.Lines.Add(AiChatLine.User(userLine.GetString() ?? string.Empty, _session._me.Id, _session._me.Name));
                    break;

                // The offer to start afresh, added once per suggestion list so a reply that
                // offers again does not double it up. Inert in a replay.
                case CustomEvent { Name: "suggest_new_conversation", Value: { ValueKind: JsonValueKind.Object } suggestValue }
                    when !_replay && !_session.Suggestions.Any(s => s.Action == "new"):
                {
                    _session.Suggestions.Add(new AiSuggestion(
                        "Start a new conversation", "new",
                        suggestValue.TryGetProperty("message", out var intro) ? intro.GetString() : null));
                    break;
                }

                // A pin changed outside this conversation: the local corkboard is told.
                case CustomEvent { Name: "corkboard_changed", Value: { ValueKind: JsonValueKind.Object } corkboardValue }
                    when !_replay
                         && ServiceLocator.GetService<CorkboardPinService>() is { } corkboard:
                    corkboard.NotifyChangedElsewhere(
                        corkboardValue.TryGetProperty("irl", out var corkboardIrl) ? corkboardIrl.GetString() : null);
                    break;

                // The word that this conversation is over: the session is closed on screen
                // the moment it arrives.
                case CustomEvent { Name: "conversation_closed" } when !_replay:
                    _session.IsClosed = true;
                    _session.Closed?.Invoke();
                    break;

                // The suggestions that came with the finished message, shown over the input
                // box in place of the earlier ones; the offer to start afresh is kept.
                case CustomEvent { Name: "suggested_replies", Value: { ValueKind: JsonValueKind.Array } repliesValue }
                    when !_replay:
                {
                    // Copied to a list first, because removing items while enumerating the
                    // collection would throw.
                    foreach (var stale in _session.Suggestions.Where(s => s.Action != "new").ToList())
                        _session.Suggestions.Remove(stale);
                    foreach (var reply in repliesValue.EnumerateArray())
                    {
                        _session.Suggestions.Add(new AiSuggestion(
                            reply.GetProperty("text").GetString() ?? string.Empty,
                            reply.TryGetProperty("action", out var action) ? action.GetString() ?? "reply" : "reply",
                            null));
                    }
                    break;
                }
                
                case CustomEvent { Name: "ai_usage", Value: { ValueKind: JsonValueKind.Object } usage }:
                    // The total is replaced rather than added to, and a missing or non-integer
                    // value leaves it unchanged. This runs in replays too.
                    if (usage.TryGetProperty("sessionCredits", out var sessionCredits)
                        && sessionCredits.TryGetInt32(out var credits))
                      _session.SessionCredits = credits;
                    break;

                case RunErrorEvent error:
                    // The error text is shown as an agent line, and the working line is removed
                    // first so it does not sit under it.
                    _session.StopWorking();
                    _session.Lines.Add(AiChatLine.Agent(error.Message));
                    break;
            }
        }

        private AGUIAssistantMessage AddEmptyAssistant()
        {
            // Only the id is set here; Content is left for the caller.
            var msg = new AGUIAssistantMessage { Id = AiAgentSession.NewId() };
            _current = msg;
            AssistantMessages.Add(_current);
            return _current;
        }
    }


    /// <summary>
    /// The example's checklist steps, in order.
    /// </summary>
    private static readonly string[] ExampleChecklist =
    {
        "Open Help",
        "Start a new chat",
        "Type your request",
        "Click Send if you want to send it",
    };

    private enum ExampleStage
    {
        Start,
        HelpOpened,
        OpeningChat,
        ChatOpened,
        Filling,
        Typed,
        Done
    }
}
