/*
 * Holds one plan shown as a renewal choice, deriving its id label and row opacity from the stored
 * values.
 */
namespace PetContainment.Presentation.EntityBatteryPlans;

#region RenewCandidate type
public sealed class RenewCandidate
{
    /// <summary>
    /// Each access returns a new instance; its PlanId of 0 makes IdLabel read "(none)".
    /// </summary>
    public static RenewCandidate None => new() { PlanId = 0 };

    public int PlanId { get; init; }
    public string IdLabel => PlanId > 0 ? $"#{PlanId}" : "(none)";
    public string PetName { get; init; } = string.Empty;
    public string DateRange { get; init; } = string.Empty;
    public string StatusLabel { get; init; } = string.Empty;
    public bool IsAvailable { get; init; } = true;
    public double RowOpacity => IsAvailable ? 1.0 : 0.4;
}
#endregion
