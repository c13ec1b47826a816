using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.UI.Popups;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using System.Threading.Tasks;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Shell.Presentation.RecurringProcess
{
    public sealed partial class RecurringCardSelectorDialog : ContentDialog
    {
        public RecurringCardSelectorDialog()
        {
            InitializeComponent();

            // Switching between a saved card, a new card or the save-on-file choice changes
            // whether the update is possible, so the gating is recomputed on every change.
            CardEntry.SelectionChanged += (_, _) => UpdateGating();
        }

        // True when the charge uses a new card.
        public bool IsNewCard => CardEntry.IsNewCard;

        public PaymentAccountOptionDto SelectedAccount => CardEntry.SelectedAccount;

        // True when the recurring should be updated to pay with this card from now on.
        public bool UpdateRecurring => UpdateCheck.IsEnabled && (UpdateCheck.IsChecked ?? false);

        // The one-time card, valid only when IsNewCard is true.
        public PaymentProcessCreditCardKeyed? NewCard => CardEntry.NewCard;

        // entityId drives the saved-card list. preselectAccountId preselects an on-file card; updateRecurring seeds the toggle (initial set mode). updateOnly is update mode and requires save-on-file so the update has an on-file account id to record.
        public async Task LoadAsync(int entityId, string customer, int? preselectAccountId, bool updateRecurring = false, bool updateOnly = false)
        {
            CustomerText.Text = customer;
            if (updateOnly)
            {
                Title = "Update recurring card";
                PrimaryButtonText = "Save";
                // Hiding the checkbox does not disable it, so UpdateRecurring still reflects the
                // updateRecurring argument while a card is on file.
                UpdateCheck.Visibility = Visibility.Collapsed;
                UpdateHint.Visibility = Visibility.Collapsed;
                CardEntry.ForceSaveOnFile();
            }
            // Seeded before gating runs, so UpdateGating can clear it when no card is on file.
            UpdateCheck.IsChecked = updateRecurring;
            await CardEntry.LoadAccountsAsync(entityId, preselectAccountId);
            // Runs after the accounts load, because the preselected account decides whether a card
            // is already on file.
            UpdateGating();
        }

        // The recurring update is recorded only once the card charges successfully and stays on file, so the toggle is disabled when no card is or will be saved on file.
        private void UpdateGating()
        {
            bool possible = CardEntry.CardIsOrWillBeOnFile;
            UpdateCheck.IsEnabled = possible;
            if (!possible)
            {
                UpdateCheck.IsChecked = false;
            }
        }

        private void OnApply(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            // Clears the previous attempt's error so only the current failure is shown.
            ErrorText.Visibility = Visibility.Collapsed;
            // The payload is discarded here and only validated; cancelling keeps the dialog open
            // for correction.
            if (!CardEntry.TryGetPayload(out _, out string error))
            {
                ShowError(error);
                args.Cancel = true;
            }
        }

        private void ShowError(string message)
        {
            ErrorText.Text = message;
            ErrorText.Visibility = Visibility.Visible;
        }
    }
}
