using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.Maintenance;

// Maintenance edits the earlier tests don't drive: an opt-in tag edited and deleted through its model.
[Collection("ServiceLocator")]
public class MaintenanceEditJobTests
{
    [Fact]
    public async Task An_opt_in_tag_is_edited_and_deleted_through_its_model()
    {
        var records = new MaintenanceJobTests.Records();
        using var server = new GaltaroClientTests.LoopbackServer(records.Respond);
        var model = new ContactTagsModel(await MaintenanceJobTests.ClientAsync(server));
        await model.LoadAsync();

        await model.UpsertAsync(new ContactTagDto { Name = "Monthly Newsletter" });
        var added = Assert.Single((await model.Tags)!);
        // Same id, so the stored tag is replaced rather than a second one added.
        await model.UpsertAsync(new ContactTagDto { Id = added.Id, Name = "Quarterly Newsletter" });
        Assert.Equal("Quarterly Newsletter", Assert.Single((await model.Tags)!).Name);

        await model.DeleteAsync(added.Id);
        // Tags may read null after the last delete; that counts as empty.
        Assert.Empty((await model.Tags) ?? []);
        // The server's list is empty too, so the delete reached it and not only the model.
        Assert.Empty(records.List("entity/contact-tag"));
    }
}
