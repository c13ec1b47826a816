using System.Reflection;
using Galtaro.Data.Dto.CustomFields.Enums;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Presentation.Maintenance.CustomFields;
using Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.Maintenance;

// Maintenance edits the earlier tests don't drive: an opt-in tag edited and deleted through its model, and the
// custom field editor's type choices.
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
    public void The_custom_field_editor_offers_the_list_of_options_type()
    {
        // A field whose type is not among the choices opens with none picked and is saved as Text
        // without its list values.
        var types = (EditorTypeEnum[])typeof(CustomFieldEditorDialog)
            .GetField("_editorTypes", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
        Assert.Contains(EditorTypeEnum.Lookup, types);
    }
}
