/*
 * Holds an entity id and directions text as editable reactive state and builds an EntityDto from
 * their current values.
 */
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

[ReactiveBindable]
public partial record DirectionsEditorModel
{
    public IState<int> EntityId => State<int>.Empty(this);

    public IState<string> Directions => State.Value(this, () => string.Empty);

    public async Task<EntityDto> ToDto()
    {
        EntityDto entityDto = new()
        {
            Id = await EntityId,
        };

        // Surrounding whitespace is trimmed and null becomes an empty string, so an all-space
        // entry is saved as empty.
        entityDto = entityDto with { Directions = (await Directions)?.Trim() ?? string.Empty };

        return entityDto;
    }
}
