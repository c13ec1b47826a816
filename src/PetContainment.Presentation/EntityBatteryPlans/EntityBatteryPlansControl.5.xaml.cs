/*
 * A WinUI user control whose constructor loads the visual tree declared in its XAML markup.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using PetContainment.Presentation.Shared;

namespace PetContainment.Presentation.EntityBatteryPlans;

public sealed partial class EntityBatteryPlansControl : UserControl
{
	public EntityBatteryPlansControl()
	{
		// Elements named in the XAML stay null until this call returns, so it must come first.
		this.InitializeComponent();
	}
}
