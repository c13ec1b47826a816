namespace Galtaro.Shell.Controls;

/// <summary>A view that can select a pet by its Id.</summary>
public interface IPetSelectable
{
    /// <summary>
    /// Selects by the pet's Id, not by a name or row index.
    /// </summary>
    Task SelectPetAsync(int petId);
}
