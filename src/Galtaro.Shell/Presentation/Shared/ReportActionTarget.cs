namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// What a report action applies to: the parameters the rendered instance was run
/// with, plus the identity of the originating record when one was supplied.
/// </summary>
/// <param name="Parameters">The rendered instance's actual parameters.</param>
/// <param name="EntityId">The originating record's identity, when one was supplied.</param>
public sealed record ReportActionTarget(Dictionary<string, string> Parameters, int? EntityId);
