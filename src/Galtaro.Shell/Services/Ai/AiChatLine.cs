using System.ComponentModel;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Ai;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Services.Ai;

/// <summary>
/// One line of the agent chat panel: a user message or an assistant reply.
/// <para>
/// Each line is a <see cref="ChatBubbleModel"/> rendered by the chat's single template, carried
/// in <see cref="Bubble"/>. <c>DataTemplateSelector</c> can't surface on Uno's native target --
/// it crashes with no useful exception (the same limitation that drove
/// <see cref="Galtaro.Shell.Presentation.Shared.NotificationInfoBarModel"/>), so the selector is
/// gone. Because the line doesn't bind to the bubble's properties directly, every change to one
/// re-writes <see cref="Bubble"/> -- a fresh object -- and raises
/// <c>PropertyChanged("Bubble")</c>, which is what makes the controlled bubble re-evaluate and
/// redraw. Everything that changes after construction goes through the setters below; the
/// constructors fill the initial state.
/// </para>
/// </summary>
public sealed class AiChatLine : INotifyPropertyChanged
{
    private string _text;
    private double _farInset;
    private readonly int _userId;
    private readonly string _userName;
    private bool _canReplay;
    private string _replayTip;
    private AiStepReplayDto _step;

    // The time the message was made, stamped once at construction and shown on the bubble.
    private readonly string _time = DateTime.Now.ToString("h:mm tt");

    /// <summary>
    /// The constructor fills all state before the first BuildBubble, so the initial Bubble needs no
    /// PropertyChanged; later changes must go through the setters, which rebuild and raise.
    /// </summary>
    private AiChatLine(bool fromUser, string text, int userId, string userName)
    {
        FromUser = fromUser;
        _text = text;
        _userId = userId;
        _userName = userName;
        Bubble = BuildBubble();
    }

    public static AiChatLine User(string text, int userId, string userName) => new(true, text, userId, userName);
    /// <summary>
    /// Agent lines carry user id 0 and the fixed agent name, so every assistant bubble shares one
    /// identity and avatar.
    /// </summary>
    public static AiChatLine Agent(string text) => new(false, text, 0, "Xander");

    /// <summary>
    /// The agent's "I'm on it" line: italic, smaller, in the same left-hand spot an agent reply
    /// sits in -- it must read as something the model is about to say, not as a progress
    /// indicator. Carries no name, time or copy button, and gets removed once the real reply
    /// lands.
    /// </summary>
    public static AiChatLine Working(string text) => new(false, text, 0, "Xander") { IsStatus = true };

    /// <summary>True for the "I'm on it" working line -- the chat shows this and <see cref="StatusVisibility"/> instead of <see cref="BubbleVisibility"/>.</summary>
    public bool IsStatus { get; private init; }

    /// <summary>The <see cref="ChatBubbleModel"/> bubble's visibility -- the inverse of <see cref="IsStatus"/>, so a normal line and the working "I'm on it" line can't both show the <c>ChatTemplate</c> at once.</summary>
    public Visibility BubbleVisibility => IsStatus ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>The "I'm on it" line's visibility -- the only path that shows it.</summary>
    public Visibility StatusVisibility => IsStatus ? Visibility.Visible : Visibility.Collapsed;

    public bool FromUser { get; }

    /// <summary>
    /// Sets whether this line's replay can restore an agent session, and why not when it can't.
    /// Tool/error output needs the branch that produced it, so without one the bubble greys the
    /// Replay glyph and uses <paramref name="tip"/> as its tooltip.
    /// </summary>
    public void SetReplay(bool enabled, string tip)
    {
        // Skips the rebuild when nothing changed, so repeated calls with the same state cause no
        // redraw.
        if (_canReplay == enabled && _replayTip == tip)
        {
            return;
        }

        _canReplay = enabled;
        _replayTip = tip;
        // The bubble is rebuilt rather than mutated, because only a new reference makes the bound
        // control redraw.
        Bubble = BuildBubble();
        Raise(nameof(Bubble));
    }

    /// <summary>The bubble that actually renders -- always a fresh object, carrying the current data and presentation.</summary>
    public ChatBubbleModel Bubble { get; private set; }

    /// <summary>
    /// The shared per-step output (the SQL run / API call that answered it) that the expander
    /// discloses under this line, or null when there is none. Re-stamping the line onto the bubble
    /// rebuilds it, so the chat resizes the placeholder once the output arrives -- the step is
    /// known before the reply but its rows only once it has run.
    /// </summary>
    public AiStepReplayDto Step
    {
        get => _step;
        set
        {
            // There is no equality check here, so assigning the same step still rebuilds the
            // bubble and raises all three notifications.
            _step = value;
            Bubble = BuildBubble();
            // Bubble is raised alongside Step because ShowReplay is derived from the step, and the
            // replay glyph appears only when a step is present.
            Raise(nameof(Bubble));
            Raise(nameof(Step));
            // StepVisibility is computed, so it has to be raised by hand whenever the step
            // changes.
            Raise(nameof(StepVisibility));
        }
    }

    /// <summary>Whether this line has per-step output to expand under it -- a line without a step output nothing and carries no disclosure control.</summary>
    public Visibility StepVisibility => _step != null ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// The left margin pushed on the speaker's side, opening a gutter the width of the chat.
    /// This asymmetry -- not a difference in width -- is what tells "who said what" apart: the
    /// whole stack was squeezed together when the chat sat in a side column, where every bubble
    /// had to fit the same thin strip. The chat sets this to most of its width on the speaker's
    /// side, 0 on the other.
    /// </summary>
    public double FarInset
    {
        get => _farInset;
        set
        {
            // Exact double comparison is enough here, because the same computed width produces the
            // same value and repeated layout passes then raise nothing.
            if (_farInset == value) return;
            _farInset = value;
            Raise(nameof(FarInset));
        }
    }

    public string Text
    {
        get => _text;
        set
        {
            if (_text == value) return;
            _text = value;
            // Rebuilding before the raise means the Bubble listeners read the new text.
            Bubble = BuildBubble();
            Raise(nameof(Text));
            Raise(nameof(Bubble));
        }
    }

    /// <summary>
    /// Builds a fresh <see cref="ChatBubbleModel"/> from the line's current state. Each property
    /// change calls this so the controlled control sees a new reference and redraws the whole
    /// bubble -- the same pattern <see cref="Galtaro.Shell.Presentation.Common.InlineBallotLine"/>
    /// uses to drive its <c>ControlledContent</c>.
    /// </summary>
    private ChatBubbleModel BuildBubble() => new()
    {
        IsOutgoing = FromUser,
        Body = _text,
        UserName = _userName,
        UserId = _userId,
        IncomingAvatarName = FromUser ? null : "Xander",
        DisplayDate = _time,
        ShowReplay = _step != null,
        ReplayEnabled = _canReplay,
        ReplayToolTip = _replayTip
    };

    private void Raise(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

    public event PropertyChangedEventHandler PropertyChanged;
}
