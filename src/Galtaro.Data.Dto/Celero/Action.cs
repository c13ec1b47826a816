namespace Galtaro.Data.Dto.Celero;

/// <summary>
/// The action block of a Celero webhook.
/// </summary>
public class Action
{
}
