using System.Reflection;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.CustomFields.Enums;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Presentation.Maintenance.CustomFields;
using Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.Maintenance;

// Maintenance edits the earlier tests don't drive: an opt-in tag edited and deleted through its model (and a refused
// save or load), and the custom field editor's type choices.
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
        await model.UpsertAsync(new ContactTagDto { Id = added.Id, Name = "Quarterly Newsletter" });
        Assert.Equal("Quarterly Newsletter", Assert.Single((await model.Tags)!).Name);

        await model.DeleteAsync(added.Id);
        Assert.Empty((await model.Tags) ?? []);
        Assert.Empty(records.List("entity/contact-tag"));
    }

    [Fact]
    public async Task A_tag_save_or_list_load_the_server_refuses_clears_the_busy_flag()
    {
        var listRefused = false;
        using var server = new GaltaroClientTests.LoopbackServer((request, body) => (request.HttpMethod, request.Url!.AbsolutePath) switch
        {
            ("GET", "/entity/contact-tag") when listRefused => (500, """{"message":"The tags could not be read."}"""),
            ("GET", "/entity/contact-tag") => (200, "[]"),
            ("POST", "/entity/contact-tag") => (400, """{"message":"A tag of that name already exists."}"""),
            _ => (404, string.Empty),
        });
        var model = new ContactTagsModel(await MaintenanceJobTests.ClientAsync(server));
        await model.LoadAsync();

        await Assert.ThrowsAsync<GaltaroClientException>(async () =>
            await model.UpsertAsync(new ContactTagDto { Name = "Monthly Newsletter" }));
        // The busy flag hides the tag list, so a refused save must clear it as a saved one does.
        Assert.False(await model.IsBusy);

        listRefused = true;
        await Assert.ThrowsAsync<GaltaroClientException>(async () => await model.LoadAsync());
        Assert.False(await model.IsBusy);
    }

    [Fact]
    public void The_custom_field_editor_offers_the_list_of_options_type()
    {
        // A field whose type is not among the choices opens with none picked and is saved as Text
        // without its list values.
        var types = (EditorTypeEnum[])typeof(CustomFieldEditorDialog)
            .GetField("_editorTypes", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
        Assert.Contains(EditorTypeEnum.Lookup, types);
    }
}
