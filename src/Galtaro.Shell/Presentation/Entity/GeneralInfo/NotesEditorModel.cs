/*
 * Holds an entity id and its notes text as bindable reactive states, and ToDto reads both current
 * values to build an EntityDto holding only those two fields.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

[CreateNewOnMetadataUpdate]
public partial record NotesEditorModel
{
    public IState<int> EntityId => State<int>.Empty(this);

    public IState<string> Notes => State<string>.Value(this, () => string.Empty);

    public async Task<EntityDto> ToDto()
    {
        var dto = new EntityDto();

        dto = dto with { Id = await EntityId };
        // Null notes become an empty string and surrounding whitespace is dropped, so "  call back
        // " is stored as "call back".
        dto = dto with { Notes = (await Notes)?.Trim() ?? string.Empty };

        return dto;
    }
}
