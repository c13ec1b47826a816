// The editor model behind ProductTagEditorDialog: the dialog binds Name two-way;
// ProductTagsControl seeds it with LoadFromDto and reads it back with ToDto (the type and colours come
// from the dialog's own pickers).
using Galtaro.Data.Dto.Products;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags;

public partial record ProductTagEditorModel
{
    public IState<int> Id => State.Value(this, () => 0);
    public IState<string> Name => State.Value(this, () => string.Empty);

    public async ValueTask LoadFromDto(ProductTagDto dto, CancellationToken ct = default)
    {
        await Id.SetAsync(dto.Id, ct);
        await Name.SetAsync(dto.Name ?? string.Empty, ct);
    }

    public async ValueTask<ProductTagDto> ToDto(CancellationToken ct = default) => new ProductTagDto
    {
        Id = await Id.Value(ct),
        Name = (await Name.Value(ct) ?? string.Empty).Trim(),
    };
}

partial record ProductTagEditorModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;
    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}
