using Windows.ApplicationModel.DataTransfer;
using Microsoft.UI.Xaml;
using Uno.Scheduler.Contracts;

namespace Uno.Scheduler.Interaction;

/// <summary>
/// Lets a drag source stuff an <see cref="ISchedulerDroppable"/> into <see cref="DataPackage.Properties"/>
/// so the scheduler can pick it up on drop.
/// </summary>
public static class ExternalDropHandler
{
    /// <summary>Property key the scheduler looks for on drop.</summary>
    public const string DataKey = "Uno.Scheduler.ExternalDroppable";

    public static void SetDroppable(DataPackage data, ISchedulerDroppable item)
    {
        // Overwrites any droppable already stored under this key.
        data.Properties[DataKey] = item;
        // Copy is requested so the drag source keeps its item.
        data.RequestedOperation = DataPackageOperation.Copy;
    }

    internal static ISchedulerDroppable? GetDroppable(DataPackageView view)
    {
        if (view.Properties.TryGetValue(DataKey, out object? value))
        {
            // A value of another type under the key yields null, the same as a missing key.
            return value as ISchedulerDroppable;
        }
        return null;
    }
}
