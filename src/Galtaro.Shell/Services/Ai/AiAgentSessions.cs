using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Ai;

/// <summary>
/// The "continue this chat" conversation registry (Skynet): the <b>open, continuable</b>
/// agent conversations -- each a selectable chat-history list row -- over the agent server's SQL
/// conversation stores. Distinct from <see cref="AiRunLedger"/>, which is the persisted run/
/// audit feed, and from the singleton <c>IAiChat</c>, which stays the ambient per-user panel.
/// <para>
/// Opening or picking a row makes it <see cref="Current"/>; the Xander panel reflects that
/// conversation and every agent request carries its <c>sessionId</c> so the server resumes it.
/// Rows load from the server lazily on demand (a previous conversation's messages are never in
/// this client's memory) and a chat can appear in several tabs, so <see cref="Current"/> may
/// already be open elsewhere -- the panel shares the instance rather than resuming a copy.
/// </para>
/// </summary>
public sealed class AiAgentSessions : ISessionScoped
{
    private readonly IGaltaroClient _client;
    private readonly ILogger _logger;
    private AiAgentSession _current;

    public AiAgentSessions(IGaltaroClient client, ILogger<AiAgentSessions> logger)
    {
        _client = client;
        _logger = logger;
    }

    /// <summary>
    /// Raised when <see cref="Current"/> is replaced wholesale (a new chat, a resume, a
    /// replay) so the panel knows to rebind to the new conversation rather than only
    /// re-reading the accumulating list.
    /// </summary>
    public event Action CurrentChanged;

    /// <summary>
    /// A function always calling the Xander chat host's <see cref="AiChat.CurrentScreen"/>
    /// -- new conversations pass the page the user is on to the agent so the system prompt
    /// can name the data in front of them.
    /// </summary>
    public Func<string> CurrentScreen { get; set; }

    /// <summary>The conversation the panel is showing -- a fresh blank one until a history entry is opened or resumed.</summary>
    public AiAgentSession Current => _current ??= New();

    /// <summary>
    /// The lambdas read the registry's CurrentScreen and CurrentRecord each time they run, so a
    /// host wired in after the session was built is still seen; a null host yields null.
    /// </summary>
    private AiAgentSession New(Guid? id = null) =>
        new AiAgentSession(_client, _logger, id) { CurrentScreen = () => CurrentScreen?.Invoke(), CurrentRecord = () => CurrentRecord?.Invoke() };

    /// <summary>
    /// A function always calling the Xander chat host's <see cref="AiChat.CurrentRecord"/> --
    /// the dialog on the page being handed over right now, captured per reply so attaching a
    /// file grabs the record <i>as it is</i> rather than the one that happened to have focus
    /// when the user typed their question.
    /// </summary>
    public Func<string> CurrentRecord { get; set; }

    /// <summary>
    /// Begins a brand-new, blank conversation with the selected personality. This does NOT
    /// touch the server -- the first chat request carries a fresh <c>sessionId</c> and creates
    /// the SQL conversation there, so an idle "new chat" persists nothing.
    /// </summary>
    /// <param name="personality">The personality the new conversation welcomes and speaks with.</param>
    public AiAgentSession StartNew(string personality)
    {
        // Swaps in the new session before raising CurrentChanged, so a listener that reads Current
        // gets the new conversation.
        _current = New();
        _current.Personality = personality;
        CurrentChanged?.Invoke();
        return _current;
    }

    /// <summary>
    /// Drops the current conversation so the next access to <see cref="Current"/> starts a
    /// fresh one.
    /// </summary>
    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        // Raises no CurrentChanged; a fresh session is made lazily on the next read of Current.
        _current = null;
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Loads an open conversation and makes it <see cref="Current"/>: its SQL conversation
    /// stores rehydrate onto the server and the panel repaints from the snapshot. Ownership
    /// comes from the server's SQL conversation store -- another user's conversation answers as
    /// not found and yields <c>null</c>.
    /// </summary>
    public async Task<AiAgentSession> ResumeAsync(Guid id)
    {
        var detail = await LoadAsync(id);
        if (detail is null)
        {
            return null;
        }

        // New(id) keeps the server id, so later requests resume the same conversation instead of
        // creating a new one.
        var session = New(id);
        // LoadMeAsync runs before Restore, and Current is set only after both have succeeded, so a
        // failure here leaves the previous conversation current.
        await session.LoadMeAsync();
        session.Restore(detail);
        _current = session;
        CurrentChanged?.Invoke();
        return session;
    }

    /// <summary>
    /// Replays an open conversation into a fresh one: starts brand new, then sends each
    /// remembered user prompt through the normal chat path in order (see
    /// <see cref="AiAgentSession.ReplayAsync"/>) rather than hydrating a snapshot.
    /// </summary>
    public async Task<AiAgentSession> ReplayAsync(Guid id)
    {
        var detail = await LoadAsync(id);
        if (detail is null)
        {
            return null;
        }

        var session = New(id);
        await session.LoadMeAsync();
        // Unlike resume, this session becomes Current before the prompts are sent, so the panel
        // rebinds first and then watches the replayed messages arrive.
        _current = session;
        CurrentChanged?.Invoke();
        await session.ReplayAsync(detail);
        return session;
    }

    private async Task<Data.Dto.Ai.AiSessionDetailDto> LoadAsync(Guid id)
    {
        try
        {
            // Any failure, not only not-found, comes back as null, so callers cannot tell a
            // network error from a missing conversation.
            return await _client.GaltaroTenant.Ai.GetSessionAsync(id);
        }
        catch (Exception ex)
        {
            // Another user's conversation and a dead id both raise the server's
            // conversation-not-found -- the same answer either way.
            _logger.LogWarning(ex, "AI agent: could not load session {SessionId}.", id);
            return null;
        }
    }
}
