namespace Galtaro.Data.Dto.ConsumerActions.Actions;

/// <summary>
/// The payload of one consumer action link.
/// </summary>
public interface IConsumerActionPayload
{
}
