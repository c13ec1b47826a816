using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace PetContainment.Presentation.EntityBatteryPlans
{
    public sealed partial class EntityBatteryPlansControl : UserControl
    {
    }
}
