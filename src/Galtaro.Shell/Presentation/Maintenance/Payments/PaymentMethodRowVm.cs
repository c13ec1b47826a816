/*
 * Wraps one payment-method record for a bound row, turning null text into empty strings, the
 * accounting flag into a check mark and the inactive flag into an active one.
 */
using System.ComponentModel;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Shell.Presentation.Maintenance.Payments;

/// <summary>
/// Adapter exposing a single <see cref="PaymentMethodAdminDto"/> as named
/// properties for data binding.
/// </summary>
public sealed class PaymentMethodRowVm : INotifyPropertyChanged
{
	public PaymentMethodRowVm(PaymentMethodAdminDto dto)
	{
		Dto = dto;
	}

	public PaymentMethodAdminDto Dto { get; private set; }

	public event PropertyChangedEventHandler? PropertyChanged;

	/// <summary>
	/// Swaps the record and announces a change to IsActive so bound views reread it.
	/// </summary>
	public void Replace(PaymentMethodAdminDto dto)
	{
		Dto = dto;
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsActive)));
	}

	public int Id => Dto.Id;

	public string Name => Dto.Name ?? string.Empty;

	public string PaymentTypeName => Dto.PaymentTypeName ?? string.Empty;

	public int SortOrder => Dto.SortOrder;

	public string DepositGroupName => Dto.DepositGroupName ?? string.Empty;

	public string SendToAccountingGlyph => Dto.SendToAccounting ? "✓" : string.Empty;

	public string Description => Dto.Description ?? string.Empty;

	/// <summary>
	/// A record with IsInactive true reads as false here.
	/// </summary>
	public bool IsActive => !Dto.IsInactive;
}
