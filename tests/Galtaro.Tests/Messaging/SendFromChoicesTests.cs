using Galtaro.Data.Dto.Messaging;
using Galtaro.Shell.Presentation.Shared.Messaging;
using Xunit;

namespace Galtaro.Tests.Messaging;

// The send-message dialog's sender list: marketing mail goes from the tenant's marketing sender only,
// transactional mail from the tenant sender and then the user's own mailbox.
public class SendFromChoicesTests
{
    private static EmailSenderOptionsDto Options() => new()
    {
        Transactional = new EmailSenderOptionDto { ChannelId = 1, Address = "office@demo.example", Name = "Office" },
        Marketing = new EmailSenderOptionDto { ChannelId = 2, Address = "news@demo.example", Name = "news@demo.example" },
        Mine = new EmailSenderOptionDto { ChannelId = 3, Address = "sam@demo.example" },
    };

    [Fact]
    public void Marketing_offers_the_marketing_sender_and_never_the_own_mailbox()
    {
        var choices = SendFromChoices.For(Options(), MessageTypeFlags.Marketing);

        var only = Assert.Single(choices);
        Assert.Equal(2, only.Option.ChannelId);
        Assert.Equal("news@demo.example", only.Label);
    }

    [Fact]
    public void Transactional_offers_the_tenant_sender_then_the_own_mailbox()
    {
        var choices = SendFromChoices.For(Options(), MessageTypeFlags.Transactional);

        Assert.Equal(new[] { 1, 3 }, choices.Select(c => c.Option.ChannelId));
        Assert.Equal("Office (office@demo.example)", choices[0].Label);
    }
}
