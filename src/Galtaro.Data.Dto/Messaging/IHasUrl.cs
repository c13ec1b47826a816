namespace Galtaro.Data.Dto.Messaging;

/// <summary>
/// Something that can be opened at a URL.
/// </summary>
public interface IHasUrl
{
    string Url { get; }
}
