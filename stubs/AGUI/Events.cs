// Stands in for the unserved AG-UI package (AGUI.Abstractions): the run events of the AG-UI wire format,
// told apart by their "type" field.
using System.Text.Json;
using System.Text.Json.Serialization;

namespace AGUI.Abstractions;

[JsonPolymorphic(TypeDiscriminatorPropertyName = "type")]
[JsonDerivedType(typeof(RunStartedEvent), EventTypes.RunStarted)]
[JsonDerivedType(typeof(TextMessageStartEvent), EventTypes.TextMessageStart)]
[JsonDerivedType(typeof(TextMessageContentEvent), EventTypes.TextMessageContent)]
[JsonDerivedType(typeof(TextMessageEndEvent), EventTypes.TextMessageEnd)]
[JsonDerivedType(typeof(ToolCallStartEvent), EventTypes.ToolCallStart)]
[JsonDerivedType(typeof(ToolCallArgsEvent), EventTypes.ToolCallArgs)]
[JsonDerivedType(typeof(ToolCallEndEvent), EventTypes.ToolCallEnd)]
[JsonDerivedType(typeof(StateSnapshotEvent), EventTypes.StateSnapshot)]
[JsonDerivedType(typeof(StateDeltaEvent), EventTypes.StateDelta)]
[JsonDerivedType(typeof(CustomEvent), EventTypes.Custom)]
[JsonDerivedType(typeof(RunFinishedEvent), EventTypes.RunFinished)]
[JsonDerivedType(typeof(RunErrorEvent), EventTypes.RunError)]
public abstract class BaseEvent
{
}

/// <summary>The "type" values this library reads.</summary>
public static class EventTypes
{
    public const string RunStarted = "RUN_STARTED";
    public const string TextMessageStart = "TEXT_MESSAGE_START";
    public const string TextMessageContent = "TEXT_MESSAGE_CONTENT";
    public const string TextMessageEnd = "TEXT_MESSAGE_END";
    public const string ToolCallStart = "TOOL_CALL_START";
    public const string ToolCallArgs = "TOOL_CALL_ARGS";
    public const string ToolCallEnd = "TOOL_CALL_END";
    public const string StateSnapshot = "STATE_SNAPSHOT";
    public const string StateDelta = "STATE_DELTA";
    public const string Custom = "CUSTOM";
    public const string RunFinished = "RUN_FINISHED";
    public const string RunError = "RUN_ERROR";

    internal static readonly HashSet<string> All =
    [
        RunStarted, TextMessageStart, TextMessageContent, TextMessageEnd, ToolCallStart, ToolCallArgs,
        ToolCallEnd, StateSnapshot, StateDelta, Custom, RunFinished, RunError
    ];
}

public sealed class RunStartedEvent : BaseEvent
{
    public string ThreadId { get; set; } = string.Empty;
    public string RunId { get; set; } = string.Empty;
}

public sealed class RunFinishedEvent : BaseEvent
{
    public string ThreadId { get; set; } = string.Empty;
    public string RunId { get; set; } = string.Empty;
}

public sealed class RunErrorEvent : BaseEvent
{
    public string Message { get; set; } = string.Empty;
    public string? Code { get; set; }
}

public sealed class TextMessageStartEvent : BaseEvent
{
    public string MessageId { get; set; } = string.Empty;
    public string Role { get; set; } = "assistant";
}

public sealed class TextMessageContentEvent : BaseEvent
{
    public string MessageId { get; set; } = string.Empty;
    public string Delta { get; set; } = string.Empty;
}

public sealed class TextMessageEndEvent : BaseEvent
{
    public string MessageId { get; set; } = string.Empty;
}

public sealed class ToolCallStartEvent : BaseEvent
{
    public string ToolCallId { get; set; } = string.Empty;
    public string ToolCallName { get; set; } = string.Empty;
    public string? ParentMessageId { get; set; }
}

public sealed class ToolCallArgsEvent : BaseEvent
{
    public string ToolCallId { get; set; } = string.Empty;
    public string Delta { get; set; } = string.Empty;
}

public sealed class ToolCallEndEvent : BaseEvent
{
    public string ToolCallId { get; set; } = string.Empty;
}

/// <summary>The whole shared state.</summary>
public sealed class StateSnapshotEvent : BaseEvent
{
    public JsonElement Snapshot { get; set; }
}

/// <summary>A JSON Patch (RFC 6902) array against the shared state.</summary>
public sealed class StateDeltaEvent : BaseEvent
{
    public JsonElement Delta { get; set; }
}

public sealed class CustomEvent : BaseEvent
{
    public string Name { get; set; } = string.Empty;
    public JsonElement Value { get; set; }
}
