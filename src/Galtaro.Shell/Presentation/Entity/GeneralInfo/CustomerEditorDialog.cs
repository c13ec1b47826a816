/*
 * Edits a customer card in a modal dialog that is pre-filled from an existing record. The
 * constructor fills the fields, records a baseline signature of their text and disables the
 * primary button. The two change handlers then enable that button only while the current signature
 * differs from the baseline. The static ShowAsync opens the dialog and builds an updated copy of
 * the record only when the primary button closes it.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Uno;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Dispatching;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// Editor dialog window that shows Customer attribute fields Name, Parent Name, Customer Since, Territory, Accounting
/// Id.
/// </summary>
/// <remarks>
/// UI file is CustomerEditorDialog.xaml.
/// </remarks>
public sealed partial class CustomerEditorDialog : global::Microsoft.UI.Xaml.Controls.ContentDialog
{
	private readonly global::Galtaro.Data.Dto.Entities.CustomerCardDto _existing;
	private readonly string? _focusField;
	/// <summary>
	/// Set only in the constructor, after every field is filled; it is the reference that decides
	/// whether saving is allowed.
	/// </summary>
	private string _baseline = string.Empty;

	public CustomerEditorDialog(global::Galtaro.Data.Dto.Entities.CustomerCardDto existing, string? focusField)
	{
		this.InitializeComponent();
		_existing = existing;
		_focusField = focusField;
		NameBox.Text = existing.Name ?? string.Empty;
		ParentNameBox.Text = existing.ParentName ?? string.Empty;
		// Stores the date as midnight with a zero offset; if the record has no date, the picker
		// stays empty.
		if (existing.Since is { } s)
		SincePicker.Date = new global::System.DateTimeOffset(s.ToDateTime(global::System.TimeOnly.MinValue), global::System.TimeSpan.Zero);
		TerritoryBox.Text = existing.Territory ?? string.Empty;
		AccountingIdBox.Text = existing.AccountingId ?? string.Empty;
		// The baseline is taken from the filled controls, so an unchanged dialog starts with the
		// primary button disabled.
		_baseline = CurrentSignature();
		IsPrimaryButtonEnabled = false;
		Opened += OnOpened;
	}

	private void OnOpened(global::Microsoft.UI.Xaml.Controls.ContentDialog sender, global::Microsoft.UI.Xaml.Controls.ContentDialogOpenedEventArgs args)
	{
		(_focusField switch { "ParentName" => (global::Microsoft.UI.Xaml.Controls.Control)ParentNameBox, "Since" => SincePicker, "Territory" => TerritoryBox, "AccountingId" => AccountingIdBox, _ => NameBox }).Focus(global::Microsoft.UI.Xaml.FocusState.Programmatic);
	}

	/// <summary>
	/// For example, the values Acme, empty, empty, North and A1 join to "Acme|||North|A1".
	/// </summary>
	private static string Signature(string name, string parentName, string since, string territory, string accountingId) => string.Join("|", [name, parentName, since, territory, accountingId]);
	private string CurrentSignature() => Signature(NameBox.Text ?? string.Empty, ParentNameBox.Text ?? string.Empty, SincePicker.Date?.ToString() ?? string.Empty, TerritoryBox.Text ?? string.Empty, AccountingIdBox.Text ?? string.Empty);

	private void OnFieldChanged(object sender, global::Microsoft.UI.Xaml.Controls.TextChangedEventArgs e)
	{
		// Reverting an edit back to the original text disables the button again.
		IsPrimaryButtonEnabled = CurrentSignature() != _baseline;
	}

	private void OnDateChanged(global::Microsoft.UI.Xaml.Controls.CalendarDatePicker sender, global::Microsoft.UI.Xaml.Controls.CalendarDatePickerDateChangedEventArgs args)
	{
		// Clearing the date turns its part of the signature into an empty string.
		IsPrimaryButtonEnabled = CurrentSignature() != _baseline;
	}

	public static async global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.Entities.CustomerCardDto?> ShowAsync(global::Microsoft.UI.Xaml.XamlRoot xamlRoot, global::Galtaro.Data.Dto.Entities.CustomerCardDto existing, string? focusField = null)
	{
		CustomerEditorDialog dialog = new CustomerEditorDialog(existing, focusField) { XamlRoot = xamlRoot };
		// Any result other than Primary, including closing without a button, yields null.
		if (await dialog.ShowAsync() != global::Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
		return null;
		// A blank name keeps the old name, while the other blank fields become null; the picked
		// date keeps only its calendar day.
		return existing with
		{
			Name = string.IsNullOrWhiteSpace(dialog.NameBox.Text) ? existing.Name : dialog.NameBox.Text,
			ParentName = string.IsNullOrWhiteSpace(dialog.ParentNameBox.Text) ? null : dialog.ParentNameBox.Text,
			Since = dialog.SincePicker.Date is { } d ? global::System.DateOnly.FromDateTime(d.DateTime) : default(global::System.DateOnly?),
			Territory = string.IsNullOrWhiteSpace(dialog.TerritoryBox.Text) ? null : dialog.TerritoryBox.Text,
			AccountingId = string.IsNullOrWhiteSpace(dialog.AccountingIdBox.Text) ? null : dialog.AccountingIdBox.Text,
		};
	}
}
