using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation;

namespace PetContainment.Presentation.EntityPets;

/// <summary>
/// Code-behind for the Entity Pets master-detail page.
/// Wires view events to the page ViewModel.
/// </summary>
public sealed partial class EntityPetsControl : UserControl
{
	/// <summary>Creates the control and initializes its generated view wiring.</summary>
	public EntityPetsControl()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Only the first added row is passed on; a deselection or a non-PetRow item passes null, which
	/// the ViewModel receives as a cleared selection.
	/// </summary>
	private void OnPetsListSelectionChanged(object sender, SelectionChangedEventArgs e)
		=> ((EntityPetsViewModel?)DataContext)?.SelectPetRow(e.AddedItems.Count > 0 ? e.AddedItems[0] is PetRow r ? r : null : null);

	private void OnAddClick(object sender, RoutedEventArgs e)
		=> ((EntityPetsViewModel?)DataContext)?.AddPet();

	private void OnPrimaryBreedComboSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		ViewModel?.OnPrimaryBreedChanged((sender as ComboBox)?.SelectedItem as Breed);
	}

	private void OnIsMixedToggleChecked(object sender, RoutedEventArgs e)
	{
		// When mixed is checked, copy primary to mixed and show mixed combo
		var vm = ViewModel;
		if (vm is not null)
		{
			// Seeds the mixed breed with the primary breed so the mixed combo opens showing the
			// current breed rather than empty.
			vm.Pet!.MixedBreedId = vm.Pet!.PrimaryBreedId;
			PrimaryBreedCombo.Visibility = Visibility.Collapsed;
			MixedBreedCombo.Visibility = Visibility.Visible;
		}
	}

	/// <summary>
	/// Only swaps visibility back; the mixed breed id stays on the pet.
	/// </summary>
	private void OnIsMixedToggleUnchecked(object sender, RoutedEventArgs e)
	{
		PrimaryBreedCombo.Visibility = Visibility.Visible;
		MixedBreedCombo.Visibility = Visibility.Collapsed;
	}
}
