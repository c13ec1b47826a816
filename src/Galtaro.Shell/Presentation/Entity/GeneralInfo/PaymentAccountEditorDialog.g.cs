namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class PaymentAccountEditorDialog : global::Microsoft.UI.Xaml.Controls.ContentDialog
{
	private int _minYear;
	private int _minMonth;
	private bool _isNew;
	private string _baseline = string.Empty;

	public PaymentAccountEditorDialog()
	{
		InitializeComponent();
		Loaded += OnLoaded;
	}
	
	async void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
	{
		var vm = DataContext as PaymentAccountEditorViewModel;
		if (vm == null) return;

		vm.ExpirationYear = vm.MinExpYear.ToString();
		vm.ExpirationMonth = vm.MinExpMonth.ToString();
		_minYear = vm.MinExpYear;
		_minMonth = vm.MinExpMonth;
		_isNew = vm.IsNew;
		_baseline = Signature(vm.PaymentMethodId.ToString(), "", "", vm.MinExpMonth.ToString(), vm.MinExpYear.ToString(), "False");

		int year = await vm.GetCurrentYear();
		string month = await vm.GetCurrentMonth();
		if (year >= vm.MinExpYear && month != vm.ExpirationMonth && (string.IsNullOrEmpty(vm.ExpirationYear) || vm.ExpirationYear.Length < 4))
		{
			if ((vm.MinExpYear > year || vm.MinExpMonth > int.Parse(month)))
			{
				vm.ExpirationYear = $"{year}";
				vm.ExpirationMonth = month.ToString();
			}
			else
			{
				vm.ExpirationYear = $"{vm.MinExpYear}";
				vm.ExpirationMonth = $"{vm.MinExpMonth}";
			}
		}
		else
		{
			vm.ExpirationYear = $"{vm.MinExpYear}";
			vm.ExpirationMonth = $"{vm.MinExpMonth}";
		}
	}

	static string Signature(string type, string name, string accountNumber, string month, string year, string isDefault)
		=> string.Join("|", type, name, accountNumber, month, year, isDefault);

	string CurrentSignature() => Signature(
		TypeBox.SelectedValue?.ToString() ?? "0",
		NameBox.Text ?? string.Empty,
		AccountNumberBox.Text ?? string.Empty,
		ExpMonthBox.Text ?? string.Empty,
		ExpYearBox.Text ?? string.Empty,
		DefaultBox.IsChecked.GetValueOrDefault().ToString());

	/// <summary>Validates the month/year pair. The pair is valid only when
	/// both are complete and do not precede the minimum month/year.
	/// Returns (valid, error text or null).</summary>
	(bool Valid, string Error) ValidateExpiration()
	{
		string m = ExpMonthBox.Text?.Trim() ?? string.Empty;
		string y = ExpYearBox.Text?.Trim() ?? string.Empty;
		bool yearComplete = y.Length == 4;
		bool monthZeroWaitingYear = m == "0" && !yearComplete;
		if (m.Length > 0 && !monthZeroWaitingYear &&
			(!int.TryParse(m, out int mv) || mv < 1 || mv > 12))
			return (false, "Expiration month must be between 1 and 12.");

		if (m.Length == 0 || !yearComplete)
			return (false, null);

		if (!int.TryParse(y, out int yv) || yv < 1)
			return (false, "Enter a valid expiration year.");
		if (!int.TryParse(m, out int mv2))
			return (false, null);

		if (yv < _minYear || (yv == _minYear && mv2 < _minMonth))
			return (false, "Expiration can't be in the past.");

		return (true, null);
	}

	bool HasRequiredFields()
		=> TypeBox.SelectedValue != null &&
		   !string.IsNullOrWhiteSpace(NameBox.Text) &&
		   (!_isNew || !string.IsNullOrWhiteSpace(AccountNumberBox.Text));

	// True when the selected method is a card (expiration applies).
	bool RequiresExpiration()
	{
		var selected = TypeBox.SelectedItem as Galtaro.Data.Dto.Payments.PaymentMethodDto;
		return selected != null &&
			   selected.PaymentType == Galtaro.Data.Dto.Payments.Enums.PaymentTypeEnum.Card;
	}

	void RecomputeDirty()
	{
		bool requiresExpiration = RequiresExpiration();
		ExpirationPanel.Visibility = requiresExpiration
			? Microsoft.UI.Xaml.Visibility.Visible
			: Microsoft.UI.Xaml.Visibility.Collapsed;

		var (valid, error) = requiresExpiration
			? ValidateExpiration()
			: (true, (string)null);
		ExpirationError.Text = error ?? string.Empty;
		ExpirationError.Visibility = error == null
			? Microsoft.UI.Xaml.Visibility.Collapsed
			: Microsoft.UI.Xaml.Visibility.Visible;

		IsPrimaryButtonEnabled =
			CurrentSignature() != _baseline && HasRequiredFields() && valid;
	}

	void OnTextFieldChanged(object sender, Microsoft.UI.Xaml.Controls.TextChangedEventArgs e) => RecomputeDirty();
	void OnComboChanged(object sender, Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e) => RecomputeDirty();
	void OnCheckChanged(object sender, Microsoft.UI.Xaml.RoutedEventArgs e) => RecomputeDirty();

	void ContentDialog_PrimaryButtonClick(Microsoft.UI.Xaml.Controls.ContentDialog sender, Microsoft.UI.Xaml.Controls.ContentDialogButtonClickEventArgs args)
	{

	}

	void ContentDialog_CloseButtonClick(Microsoft.UI.Xaml.Controls.ContentDialog sender, Microsoft.UI.Xaml.Controls.ContentDialogButtonClickEventArgs args)
	{

	}
}
