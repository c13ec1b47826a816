// The editor model behind ContactTagEditorDialog: the dialog binds Name,
// Description and Symbol two-way; ContactTagsControl seeds it with LoadFromDto and reads it back with ToDto.
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags;

public partial record ContactTagEditorModel
{
    /// <summary>
    /// Each property is a state owned by this record, starting at 0 or an empty string. Reading the
    /// property again gives the same state, so values set here persist between reads.
    /// </summary>
    public IState<int> Id => State.Value(this, () => 0);
    public IState<string> Name => State.Value(this, () => string.Empty);
    public IState<string> Description => State.Value(this, () => string.Empty);
    public IState<string> Symbol => State.Value(this, () => string.Empty);
    public IState<int> Flavor => State.Value(this, () => 0);

    /// <summary>
    /// Null strings in the DTO become empty strings, so the bound text boxes never receive null.
    /// </summary>
    public async ValueTask LoadFromDto(ContactTagDto dto, CancellationToken ct = default)
    {
        await Id.SetAsync(dto.Id, ct);
        await Name.SetAsync(dto.Name ?? string.Empty, ct);
        await Description.SetAsync(dto.Description ?? string.Empty, ct);
        await Symbol.SetAsync(dto.Symbol ?? string.Empty, ct);
        await Flavor.SetAsync(dto.Flavor, ct);
    }

    /// <summary>
    /// Name is trimmed. A blank or whitespace-only description or symbol goes back as null, while a
    /// kept one is not trimmed: "  " becomes null, but " VIP " stays " VIP ".
    /// </summary>
    public async ValueTask<ContactTagDto> ToDto(CancellationToken ct = default)
    {
        var description = await Description.Value(ct);
        var symbol = await Symbol.Value(ct);
        return new ContactTagDto
        {
            Id = await Id.Value(ct),
            Name = (await Name.Value(ct) ?? string.Empty).Trim(),
            Description = string.IsNullOrWhiteSpace(description) ? null : description,
            Symbol = string.IsNullOrWhiteSpace(symbol) ? null : symbol,
            Flavor = await Flavor.Value(ct),
        };
    }
}

partial record ContactTagEditorModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;
    /// <summary>
    /// Disposing the record disposes its reactive context, which holds these states.
    /// </summary>
    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}
