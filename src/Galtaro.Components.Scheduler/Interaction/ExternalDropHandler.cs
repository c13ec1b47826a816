using Microsoft.UI.Xaml;
using Windows.ApplicationModel.DataTransfer;
using Galtaro.Components.Scheduler.Contracts;

namespace Galtaro.Components.Scheduler.Interaction;

/// <summary>
/// Helper for an external drag — one that starts outside a scheduler grid and lands on another
/// instance's grid. Stamp the payload on a WinUI <c>DragStarting</c> handler with
/// <see cref="SetDroppable"/>; the target reads it back with <see cref="GetDroppable"/>.
/// </summary>
public static class ExternalDropHandler
{
    /// <summary>The data-package property the stamp writes and the target reads back.</summary>
    public const string DataKey = "Galtaro.Components.Scheduler.ExternalDroppable";

    /// <summary>Stamps <paramref name="item"/> onto a WinUI drag package and selects a Copy operation.</summary>
    public static void SetDroppable(DataPackage data, ISchedulerDroppable item)
    {
        // The payload is an in-process object reference, so only a scheduler in the same process
        // can read it back.
        data.Properties[DataKey] = item;
        // Copy tells the target to add the item, leaving the source's data in place.
        data.RequestedOperation = DataPackageOperation.Copy;
    }

    internal static ISchedulerDroppable? GetDroppable(DataPackageView view)
    {
        // A missing key or a value of another type both yield null, so an unrelated drag is
        // ignored.
        return view.Properties.TryGetValue(DataKey, out var value)
            ? value as ISchedulerDroppable
            : null;
    }
}
