using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Galtaro.Data.Dto.Events;
using Galtaro.Shell.Presentation.Entity.GeneralInfo;
using Galtaro.Shell.Presentation.Events;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.Entity;

// Faults seen running the entity record's jobs: a contact's note kept on Save, and the event editor
// taking the timeline's empty selection.
public class EntityRecordFaultTests
{
    private static string ShellFile(string relative, [CallerFilePath] string here = "")
        => File.ReadAllText(Path.Combine(Path.GetDirectoryName(here)!, "..", "..", "..", "021_GaltaroShell", relative));

    [Fact]
    public void The_contact_dialogs_note_box_binds_a_property_of_its_view_model()
    {
        var xaml = ShellFile("src/Presentation/Entity/GeneralInfo/ContactEditorDialog.xaml");
        var path = Regex.Match(xaml, @"x:Name=""NoteBox""[^>]*?Text=""\{Binding (\w+)").Groups[1].Value;

        // The dialog's DataContext is the view model; a path it lacks binds nothing and the note is lost.
        Assert.Equal(typeof(string), typeof(ContactEditorViewModel).GetProperty(path)?.PropertyType);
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
