/*
 * Edits a person's prefix, name parts, suffix, title and note, and enables the primary button only
 * when these differ from their values after loading. On load it awaits the view model's LoadAsync
 * when the DataContext is a PersonEditorViewModel. It then stores a pipe-joined signature of all
 * fields as the baseline. The text and selection change handlers rebuild the signature and compare
 * it to that baseline. On open, focus goes to the control named by FocusField.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class PersonEditorDialog : ContentDialog
{
    /// <summary>
    /// Null or unrecognised values fall through to the first name box.
    /// </summary>
    public string FocusField { get; set; }

    private string _baseline = string.Empty;

    public PersonEditorDialog()
    {
        InitializeComponent();

        Loaded += OnLoaded;
        Opened += OnOpened;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is PersonEditorViewModel vm)
        {
            await vm.LoadAsync();
        }

        // Taken after the await so that values filled in by loading count as unchanged, which
        // leaves the primary button disabled at first.
        _baseline = CurrentSignature();
        RecomputeDirty();
    }

    private void OnOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        Control target = FocusField switch
        {
            "Prefix" => PrefixBox,
            "MiddleName" => MiddleNameBox,
            "LastName" => LastNameBox,
            "Suffix" => SuffixBox,
            "Title" => TitleBox,
            "Note" => NoteBox,
            _ => FirstNameBox
        };

        target.Focus(FocusState.Programmatic);
    }

    //   "prefix|first|middle|last|suffix|title|note"
    //   null comboboxes coalesce to "0".
    private static string Signature(string prefix, string first, string middle, string last,
        string suffix, string title, string note)
    {
        const string delimiter = "|";

        // Example: prefix "0", first "Ann" and the rest empty give "0|Ann|||||".
        return string.Join(delimiter, prefix, first, middle, last, suffix, title, note);
    }

    private string CurrentSignature()
    {
        return Signature(PrefixBox.SelectedValue?.ToString() ?? "0", FirstNameBox.Text ?? string.Empty,
            MiddleNameBox.Text ?? string.Empty, LastNameBox.Text ?? string.Empty,
            SuffixBox.SelectedValue?.ToString() ?? "0", TitleBox.Text ?? string.Empty,
            NoteBox.Text ?? string.Empty);
    }

    private void RecomputeDirty()
    {
        // Because the whole signature is compared, undoing an edit disables the button again.
        IsPrimaryButtonEnabled = CurrentSignature() != _baseline;
    }

    private void OnTextFieldChanged(object sender, TextChangedEventArgs e) => RecomputeDirty();

    private void OnComboChanged(object sender, SelectionChangedEventArgs e) => RecomputeDirty();

    private void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
    }

    private void ContentDialog_CloseButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
    }
}
