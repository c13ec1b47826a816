namespace Galtaro.Shell.Presentation.Inventory;

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record InventoryMovesModel
{
    internal object? __reactiveBindableViewModel;
}
