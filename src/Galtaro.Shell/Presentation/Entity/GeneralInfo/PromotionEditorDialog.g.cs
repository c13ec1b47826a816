using System.Threading;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
	public sealed partial class PromotionEditorDialog : global::Microsoft.UI.Xaml.Controls.ContentDialog
	{
		private string _baseline = string.Empty;

		public PromotionEditorDialog()
		{
			this.InitializeComponent();
			Loaded += OnLoaded;
		}

		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			if (this.DataContext is not PromotionEditorViewModel vm)
				return;
			var typeValue = await vm.Model.PromotionSearchText
				.GetValueOrDefault(default, CancellationToken.None);
			var codeValue = await vm.Model.PromotionCode
				.GetValueOrDefault(string.Empty, CancellationToken.None);
			var dateValue = await vm.Model.PromotionDate
				.GetValueOrDefault(default, CancellationToken.None);
			this._baseline = Signature(
				typeValue ?? string.Empty,
				codeValue ?? string.Empty,
				dateValue.ToString("o"));
			RecomputeDirty();
		}

		private static string Signature(string type, string code, string date)
			=> string.Join("|", type, code, date);

		private string CurrentSignature()
			=> Signature(
				this.TypeBox.Text ?? string.Empty,
				this.CodeBox.Text ?? string.Empty,
				(this.DateBox.Date == default ? default : this.DateBox.Date.DateTime).ToString("o"));

		private void RecomputeDirty()
			=> this.IsPrimaryButtonEnabled = this.CurrentSignature() != this._baseline;

		private void OnTextFieldChanged(object sender, global::Microsoft.UI.Xaml.Controls.TextChangedEventArgs e)
			=> this.RecomputeDirty();

		private void OnDateChanged(object sender, global::Microsoft.UI.Xaml.Controls.DatePickerValueChangedEventArgs args)
			=> this.RecomputeDirty();

		// Fires on keystrokes in the Type AutoSuggestBox; user input seeds the
		// search text that filters the suggestion list.
		private async void EditorSuggestBox_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
		{
			if (this.DataContext is not PromotionEditorViewModel vm)
				return;
			if (args.Reason == AutoSuggestionBoxTextChangeReason.UserInput)
				await vm.Model.PromotionSearchText.SetAsync(sender.Text, CancellationToken.None);
			this.RecomputeDirty();
		}

		// A chosen promotion sets the id and the search text; otherwise the list is reopened.
		private async void EditorSuggestBox_QuerySubmitted(AutoSuggestBox sender, AutoSuggestBoxQuerySubmittedEventArgs args)
		{
			if (this.DataContext is not PromotionEditorViewModel vm)
				return;
			if (args.ChosenSuggestion is PromotionDto dto)
			{
				await vm.Model.PromotionId.SetAsync(dto.Id, CancellationToken.None);
				await vm.Model.PromotionSearchText.SetAsync(dto.Name, CancellationToken.None);
				this.RecomputeDirty();
			}
			else
			{
				sender.IsSuggestionListOpen = true;
			}
		}

		// Nudges the text of an empty box so its suggestion list opens.
		private void ForceOpenSuggestionList(AutoSuggestBox box)
		{
			if (string.IsNullOrEmpty(box.Text))
			{
				box.Text = " ";
				box.Text = string.Empty;
			}
		}

		private void ContentDialog_PrimaryButtonClick(global::Microsoft.UI.Xaml.Controls.ContentDialog sender, global::Microsoft.UI.Xaml.Controls.ContentDialogButtonClickEventArgs args)
		{
		}

		private void ContentDialog_CloseButtonClick(global::Microsoft.UI.Xaml.Controls.ContentDialog sender, global::Microsoft.UI.Xaml.Controls.ContentDialogButtonClickEventArgs args)
		{
		}

		private void PromotionTextSubmitted(global::Microsoft.UI.Xaml.Controls.ComboBox sender, global::Microsoft.UI.Xaml.Controls.ComboBoxTextSubmittedEventArgs args)
		{
		}

		private void EditorSuggestBox_SuggestionChosen(global::Microsoft.UI.Xaml.Controls.AutoSuggestBox sender, global::Microsoft.UI.Xaml.Controls.AutoSuggestBoxSuggestionChosenEventArgs args)
		{
		}
	}
}
