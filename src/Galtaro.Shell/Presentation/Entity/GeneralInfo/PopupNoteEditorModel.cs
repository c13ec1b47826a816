/*
 * Holds the editable state of an entity's popup note and builds an EntityDto from the current id
 * and the trimmed note.
 */
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record PopupNoteEditorModel
{
    public IState<int> EntityId => State<int>.Empty(this);

    public IState<string> PopupNote => State<string>.Value(this, () => string.Empty);

    public async Task<EntityDto> ToDto()
    {
        var data = new EntityDto();
        data = data with { Id = await EntityId };
        // A null note becomes an empty string, and "  hi " becomes "hi".
        data = data with { PopupNote = (await PopupNote)?.Trim() ?? string.Empty };
        return data;
    }
}
