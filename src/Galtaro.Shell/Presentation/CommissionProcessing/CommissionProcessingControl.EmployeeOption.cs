using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno.Extensions.Navigation;
using Windows.Foundation;
using Galtaro.Data.Dto.Orders;
using Galtaro.Shell.Services.CustomControl;
using Button = Microsoft.UI.Xaml.Controls.Button;
using CommissionLine = Galtaro.Data.Dto.Orders.CommissionPayrollLineDto;
using Grid = Microsoft.UI.Xaml.Controls.Grid;
using TextBlock = Microsoft.UI.Xaml.Controls.TextBlock;
using UserControl = Microsoft.UI.Xaml.Controls.UserControl;

namespace Galtaro.Shell.Presentation.CommissionProcessing;

/// <summary>
/// Processes a pay period's commission: an employee's Ready lines can be selected and submitted,
/// and processed lines are listed read-only.
/// </summary>
public sealed partial class CommissionProcessingControl: UserControl, IClosableControl
{
  /// <summary>
  /// Picker entry for one employee; Name feeds the selected label while Display is the list text,
  /// so the two can differ.
  /// </summary>
  private sealed class EmployeeOption
  {
    /// <summary>Builds one picker entry from a backend employee rollup.</summary>
    public EmployeeOption(CommissionPayrollEmployeeDto dto)
    {
      EmployeeId = dto.EmployeeId;
      // A null name falls back to "Employee {id}", e.g. id 42 gives "Employee 42", so Name is
      // never null.
      Name = dto.Name ?? $"Employee {dto.EmployeeId}";
      // The count and total are shown only when ReadyCount is above zero; a zero or negative count
      // shows just the name. The ready branch uses dto.Name directly, so a null name prints an
      // empty name before the dash.
      Display = dto.ReadyCount > 0
        ? $"{dto.Name} — {dto.ReadyCount} ready ({dto.ReadyTotal.ToString("C", System.Globalization.CultureInfo.CurrentCulture)})"
        : dto.Name ?? $"Employee {dto.EmployeeId}";
    }

    public int EmployeeId { get; }
    public string Name { get; }
    public string Display { get; }
  }

  // Ready checklist row: selectable.
  private CommissionLineRow CreateReadyRow(CommissionPayrollLineDto l)
          => new CommissionLineRow(l, _basis, selectable: true);

  // Processed row: not selectable.
  private CommissionLineRow CreateProcessedRow(CommissionPayrollLineDto l)
          => new CommissionLineRow(l, _basis, selectable: false);
}
