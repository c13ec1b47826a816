/*
 * Edits a vendor card's name and accounting id in a modal dialog and returns an updated copy of
 * the card. The constructor fills the text boxes and records their starting values. After that,
 * edits enable the save button only while the text differs from those values. ShowAsync returns
 * null unless the primary button closes the dialog.
 */
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class VendorEditorDialog : ContentDialog
{
  private readonly VendorCardDto _existing;
  private readonly string? _focusField;
  private string _baseline = string.Empty;

  public VendorEditorDialog(VendorCardDto existing, string? focusField)
  {
    InitializeComponent();
    _existing = existing;
    _focusField = focusField;
    NameBox.Text = existing.Name ?? string.Empty;
    AccountingIdBox.Text = existing.AccountingId ?? string.Empty;
    // Taken after the boxes are filled, so the unedited dialog matches its baseline and saving
    // starts disabled.
    _baseline = CurrentSignature();
    IsPrimaryButtonEnabled = false;
    Opened += OnOpened;
  }

  private void OnOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
  {
    // Only the exact value "AccountingId" focuses that box; null or anything else focuses the
    // name.
    if (_focusField is "AccountingId") AccountingIdBox.Focus(FocusState.Programmatic);
    else NameBox.Focus(FocusState.Programmatic);
  }

  private static string Signature(string name, string accountingId) => string.Join("|", name, accountingId);
  private string CurrentSignature() => Signature(NameBox.Text ?? string.Empty, AccountingIdBox.Text ?? string.Empty);

  private void OnFieldChanged(object sender, TextChangedEventArgs e)
  {
    // Typing the original text back in disables saving again.
    IsPrimaryButtonEnabled = CurrentSignature() != _baseline;
  }

  public static async Task<VendorCardDto?> ShowAsync(XamlRoot xamlRoot, VendorCardDto existing, string? focusField = null)
  {
    var dialog = new VendorEditorDialog(existing, focusField) { XamlRoot = xamlRoot };
    if (await dialog.ShowAsync() != ContentDialogResult.Primary) return null;
    // A blank name keeps the old name, while a blank accounting id clears it to null.
    return existing with
    {
      Name = string.IsNullOrWhiteSpace(dialog.NameBox.Text) ? existing.Name : dialog.NameBox.Text,
      AccountingId = string.IsNullOrWhiteSpace(dialog.AccountingIdBox.Text) ? null : dialog.AccountingIdBox.Text,
    };
  }
}
