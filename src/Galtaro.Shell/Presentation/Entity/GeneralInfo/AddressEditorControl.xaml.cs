using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class AddressEditorControl : UserControl
{
  // Search debounce window.
  private static readonly TimeSpan _searchDebounce = TimeSpan.FromMilliseconds(350);

  public AddressEditorControl()
  {
    this.InitializeComponent();
  }

  /// <summary>
  ///   When true, the type combo box is hidden and the type is shown read-only — the editor is locked to a specific type
  /// </summary>
  public bool IsTypeLocked
  {
    get => (bool)GetValue(IsTypeLockedProperty);
    set => SetValue(IsTypeLockedProperty, value);
  }

  public static readonly DependencyProperty IsTypeLockedProperty =
    DependencyProperty.Register(nameof(IsTypeLocked), typeof(bool), typeof(AddressEditorControl), new PropertyMetadata(false));

  private AddressEditorViewModel? Vm => DataContext as AddressEditorViewModel;

  private CancellationTokenSource _searchCts = new();

  // Snapshot of the form's serialized state at the last save (or initial load). Compared
  // against the live serialization to detect unsaved edits without depending on per-feed
  // dirty flags.
  private string _baseline = string.Empty;

  /// <summary>
  /// Nothing is captured when no AddressEditorViewModel is bound, which leaves the earlier baseline
  /// in place.
  /// </summary>
  public async Task CaptureBaselineAsync()
  {
    var vm = Vm;
    if (vm is null) return;

    // An empty type combo gives "0", matching the model's int default; e.g. "0|1 Main
    // St||Springfield|IL|62701||Sangamon|US".
    var typeId = (await vm.Model.AddressTypeId).ToString();
    var street = await vm.Model.Street ?? string.Empty;
    var subStreet = await vm.Model.SubStreet ?? string.Empty;
    var city = await vm.Model.City ?? string.Empty;
    var state = await vm.Model.State ?? string.Empty;
    var postal = await vm.Model.PostalCode ?? string.Empty;
    var ext = await vm.Model.PostalCodeExtension ?? string.Empty;
    var county = await vm.Model.County ?? string.Empty;
    var country = await vm.Model.Country ?? string.Empty;
    _baseline = Signature(typeId, street, subStreet, city, state, postal, ext, county, country);
  }

  /// <summary>
  /// True when no baseline was captured yet, since even an all-empty form yields eight separators
  /// and never equals string.Empty.
  /// </summary>
  public bool IsDirty => CurrentSignature() != _baseline;

  public async Task<bool> ValidateAsync()
  {
    var vm = Vm;
    // False when no view model is bound, so an unbound editor never passes validation.
    return vm is not null && await vm.Model.ValidateAsync();
  }

  public void FocusType()
  {
    TypeCombo.Focus(FocusState.Programmatic);
  }

  /// <summary>
  /// Fields are joined with "|", so a pipe typed inside a field can shift its text into the next
  /// field and still produce a matching signature.
  /// </summary>
  private static string Signature(
    string type, string street, string sub, string city, string state,
    string postal, string ext, string county, string country)
    => string.Join("|", type, street, sub, city, state, postal, ext, county, country);

  /// <summary>
  /// Typed fields come from the controls, the type from the model, so the baseline must be captured
  /// after the form is bound or every field reads as changed. Field order must match the one in
  /// CaptureBaselineAsync.
  /// </summary>
  private string CurrentSignature()
    => Signature(
      TypeCombo.SelectedValue?.ToString() ?? "0",
      StreetBox.Text ?? string.Empty,
      SubStreetBox.Text ?? string.Empty,
      CityBox.Text ?? string.Empty,
      StateBox.Text ?? string.Empty,
      PostalBox.Text ?? string.Empty,
      ExtBox.Text ?? string.Empty,
      CountyBox.Text ?? string.Empty,
      CountryBox.Text ?? string.Empty);

  public event EventHandler? Changed;
  public event EventHandler? SuggestionCommitted;

  private void OnTextFieldChanged(object sender, TextChangedEventArgs e)
    => Changed?.Invoke(this, EventArgs.Empty);

  private void OnComboChanged(object sender, Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
    => Changed?.Invoke(this, EventArgs.Empty);

  private async void AutoSuggestBox_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
  {
    // Any text edit marks the form dirty before the user has necessarily committed anything.
    Changed?.Invoke(this, EventArgs.Empty);

    var vm = Vm;
    if (vm is null) return;

    // Only act on real user input; programmatic updates set the reason to ProgrammaticChange
    // and would otherwise feed back into the suggestion search.
    if (args.Reason != AutoSuggestionBoxTextChangeReason.UserInput) return;

    // Capture the text now — by the time the task fires, sender.Text may have moved on
    var textSnapshot = sender.Text;

    // Supersede any in-flight debounce/search so earlier keystrokes can't clobber this one
    _searchCts.Cancel();
    // The superseded source is cancelled but not disposed.
    _searchCts = new CancellationTokenSource();
    var ct = _searchCts.Token;

    try
    {
      // A keystroke within 350 ms cancels this delay, so only the last pause in typing reaches the
      // search.
      await Task.Delay(_searchDebounce, ct);
      // Push the text into the search state via UpdateAsync.
      await vm.Model.AddressSearch.UpdateAsync(_ => textSnapshot, ct);
    }
    catch (TaskCanceledException)
    {
      // A newer keystroke superseded this edit — nothing to do.
    }
  }

  private async void SuggestionQuerySubmitted(AutoSuggestBox sender, AutoSuggestBoxQuerySubmittedEventArgs args)
  {
    if (args.ChosenSuggestion is not PlaceSuggestionDto suggestion)
      return;

    var vm = Vm;
    if (vm is null) return;

    // Fetch full details and stamp the line fields
    await vm.Model.SetPlaceDetailsAsync(suggestion.PlaceId, suggestion.MainText, suggestion.SecondaryText);

    Changed?.Invoke(this, EventArgs.Empty);

    // Committing a suggestion sets the street text from the model, which is a programmatic change
    // and doesn't restart the search.
    sender.IsSuggestionListOpen = false;

    // Tells the enclosing dialog that a suggestion was committed.
    SuggestionCommitted?.Invoke(this, EventArgs.Empty);
  }
}
