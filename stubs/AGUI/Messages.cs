// Stands in for the unserved AG-UI package (AGUI.Abstractions): the conversation messages, tools and context
// of the AG-UI wire format, as the project sends and stores them. Messages are told apart by "role".
using System.Text.Json;
using System.Text.Json.Serialization;

namespace AGUI.Abstractions;

/// <summary>The input of one agent run (POSTed as JSON).</summary>
public sealed class RunAgentInput
{
    public string ThreadId { get; set; } = string.Empty;
    public string RunId { get; set; } = string.Empty;
    public List<AGUIMessage> Messages { get; set; } = new();
    public List<AGUITool> Tools { get; set; } = new();
    public List<AGUIContext> Context { get; set; } = new();
}

[JsonPolymorphic(TypeDiscriminatorPropertyName = "role")]
[JsonDerivedType(typeof(AGUIUserMessage), "user")]
[JsonDerivedType(typeof(AGUIAssistantMessage), "assistant")]
[JsonDerivedType(typeof(AGUIToolMessage), "tool")]
public abstract class AGUIMessage
{
    public string Id { get; set; } = string.Empty;
}

public sealed class AGUIUserMessage : AGUIMessage
{
    public string Content { get; set; } = string.Empty;
}

public sealed class AGUIAssistantMessage : AGUIMessage
{
    public string? Content { get; set; }
    public List<AGUIToolCall>? ToolCalls { get; set; }
}

public sealed class AGUIToolMessage : AGUIMessage
{
    public string ToolCallId { get; set; } = string.Empty;
    public string Content { get; set; } = string.Empty;
}

public sealed class AGUIToolCall
{
    public string Id { get; set; } = string.Empty;
    /// <summary>Always "function" on the wire.</summary>
    public string Type { get; set; } = "function";
    public AGUIToolCallFunction Function { get; set; } = new();
}

public sealed class AGUIToolCallFunction
{
    public string Name { get; set; } = string.Empty;
    /// <summary>The arguments as a JSON text.</summary>
    public string Arguments { get; set; } = string.Empty;
}

public sealed class AGUITool
{
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    /// <summary>JSON schema of the arguments.</summary>
    public JsonElement Parameters { get; set; }
}

public sealed class AGUIContext
{
    public string Description { get; set; } = string.Empty;
    public string Value { get; set; } = string.Empty;
}
