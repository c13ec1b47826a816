/*
 * Shapes support channel data: groups plus agents for reading, and groups alone when saving.
 */
namespace Galtaro.Data.Dto.Support;

public class SupportChannelsDto
{
    public List<SupportChannelGroupDto> Groups { get; set; } = new();
    public List<SupportChannelAgentDto> Agents { get; set; } = new();
}

public class SaveSupportChannelsDto
{
    public List<SupportChannelGroupDto> Groups { get; set; } = new();
}
