using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Shell.Presentation.Entity.GeneralInfo;
using Galtaro.Shell.Presentation.Events;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.Entity;

// Faults seen running the entity record's jobs: a contact's note kept on Save, the event editor
// taking the timeline's empty selection, the order editor's header links (their names and the dialog they open) and Add payment's cards on file.
public class EntityRecordFaultTests
{
    private static string ShellFile(string relative, [CallerFilePath] string here = "")
        => File.ReadAllText(Path.Combine(Path.GetDirectoryName(here)!, "..", "..", "..", "src", "Galtaro.Shell", relative));

    [Fact]
    public void The_contact_dialogs_note_box_binds_a_property_of_its_view_model()
    {
        var xaml = ShellFile("Presentation/Entity/GeneralInfo/ContactEditorDialog.xaml");
        var path = Regex.Match(xaml, @"x:Name=""NoteBox""[^>]*?Text=""\{Binding (\w+)").Groups[1].Value;

        // The dialog's DataContext is the view model; a path it lacks binds nothing and the note is lost.
        Assert.Equal(typeof(string), typeof(ContactEditorViewModel).GetProperty(path)?.PropertyType);
    }

    [Fact]
    public void The_order_editors_header_links_bind_names_the_order_has()
    {
        var xaml = ShellFile("Presentation/Orders/OrderEditorControl.xaml");
        var paths = Regex.Matches(xaml, @"\{Binding Order\.(Order(?:Type|Term|Category)|AccountingClass|InventoryLocation|TaxCode)\.(\w+)\}")
            .Select(m => (Part: m.Groups[1].Value, Name: m.Groups[2].Value)).ToList();

        // Type, term, class, location, tax code and category, in the wide and the narrow header: each shows its lookup's name.
        Assert.Equal(12, paths.Count);
        Assert.All(paths, p => Assert.Equal(typeof(string),
            typeof(OrderInformationDto).GetProperty(p.Part)!.PropertyType.GetProperty(p.Name)?.PropertyType));
    }

    [Fact]
    public void The_order_editors_header_links_open_the_header_dialog_at_their_field()
    {
        var xaml = ShellFile("Presentation/Orders/OrderEditorControl.xaml");
        var links = Regex.Matches(xaml, @"x:Name=""\w+Link""\s+Tag=""(\w+)""\s+Click=""(\w+)""")
            .Select(m => (Tag: m.Groups[1].Value, Click: m.Groups[2].Value)).ToList();

        // Type, term, class, location, tax code and category: each names its field for the dialog, so a new
        // order type made in Maintenance can be picked for an order.
        Assert.Equal(6, links.Count);
        Assert.All(links, l => Assert.True(Enum.TryParse<Galtaro.Shell.Presentation.Orders.OrderHeaderField>(l.Tag, out _)));
        Assert.All(links, l => Assert.Equal("OnHeaderLinkClick", l.Click));
    }

    [Fact]
    public void The_card_on_file_picker_shows_a_property_of_the_cards_it_lists()
    {
        var xaml = ShellFile("Presentation/Shared/CardEntryControl.xaml");
        var path = Regex.Match(xaml, @"x:Name=""AccountCombo""[^>]*?DisplayMemberPath=""(\w+)""").Groups[1].Value;

        // Add payment's "Card on file" lists PaymentAccountOptionDto rows; a path they lack shows an empty picker.
        Assert.Equal(typeof(string), typeof(PaymentAccountOptionDto).GetProperty(path)?.PropertyType);
    }

    [Fact]
    public async Task The_timelines_empty_selection_empties_the_event_editor_and_leaves_it_clean()
    {
        var model = new EventEditorModel(null!, null!, null!, null!);
        await model.SetEventAsync(new EventInformationDto { EventId = 501, EventName = "Furnace tune-up", IsLocked = true });
        await model.MarkDirty();

        await model.SetEventAsync(null);

        Assert.Null(await model.Event);
        Assert.False(await model.IsDirty);
        Assert.False(await model.IsLocked);
    }
}
