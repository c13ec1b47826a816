/*
 * Builds the lower half of the email channel editor in code and handles deleting the selected
 * channel. Every editable field reports edits through OnFieldChanged: text boxes on TextChanged,
 * check boxes on Click. The test, sign-in and action-bar buttons route to their own handlers.
 * Delete asks for confirmation, raises BusyChanged around the service call, clears the selection
 * and then raises Deleted with the removed id.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Primitives;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels
{
    public sealed partial class EmailChannelEditor : UserControl
    {
        /// <summary>
        /// Builds the limits, defaults, Bcc, monitors and tools rows of the form and the editor's action bar.
        /// </summary>
        private void BuildDeliveryAndToolsRows(StackPanel form, Grid root)
        {
            // Each cast assumes its key resolves to a value of that type in the application
            // resources; a value of another type throws InvalidCastException while the form is
            // being built.
            var resources = Application.Current.Resources;
            var captionSize = (double)resources["GaltaroFontSizeCaption"];
            var secondaryBrush = (Brush)resources["TextFillColorSecondaryBrush"];
            var labelStyle = (Style)resources["GaltaroFieldLabelStyle"];
            var boxStyle = (Style)resources["GaltaroFieldTextBoxStyle"];

            AutomatedNotice = new TextBlock
            {
                FontSize = captionSize,
                Foreground = secondaryBrush
            };
            form.Children.Add(AutomatedNotice);

            DailyCapLabel = new TextBlock { Style = labelStyle };
            form.Children.Add(DailyCapLabel);
            var pacingLabel = new TextBlock { Style = labelStyle };
            form.Children.Add(pacingLabel);

            // Plain ColumnDefinitions default to equal star widths, so the daily cap and pacing
            // boxes split the row evenly, cap on the left.
            var limits = new Grid();
            limits.ColumnDefinitions.Add(new ColumnDefinition());
            limits.ColumnDefinitions.Add(new ColumnDefinition());
            DailyCapBox = new TextBox { Style = boxStyle };
            Grid.SetColumn(DailyCapBox, 0);
            DailyCapBox.TextChanged += OnFieldChanged;
            limits.Children.Add(DailyCapBox);
            PacingBox = new TextBox { Style = boxStyle };
            Grid.SetColumn(PacingBox, 1);
            PacingBox.TextChanged += OnFieldChanged;
            limits.Children.Add(PacingBox);
            form.Children.Add(limits);

            SystemDefaultBox = new CheckBox();
            // Click fires on user interaction but not when IsChecked is set from code, so loading
            // values into these boxes does not count as an edit.
            SystemDefaultBox.Click += OnFieldChanged;
            form.Children.Add(SystemDefaultBox);
            UserDefaultBox = new CheckBox();
            UserDefaultBox.Click += OnFieldChanged;
            form.Children.Add(UserDefaultBox);

            var bccCaption = new TextBlock
            {
                FontSize = captionSize,
                Foreground = secondaryBrush
            };
            form.Children.Add(bccCaption);
            BccBox = new TextBox { Style = boxStyle };
            BccBox.TextChanged += OnFieldChanged;
            form.Children.Add(BccBox);

            MonitorsCaption = new TextBlock
            {
                FontSize = captionSize,
                Foreground = secondaryBrush
            };
            MonitorUsersItems = new ItemsControl();
            // The caption and the monitor list share one panel, so they sit together as a single
            // block in the form.
            MonitorsPanel = new StackPanel();
            MonitorsPanel.Children.Add(MonitorsCaption);
            MonitorsPanel.Children.Add(MonitorUsersItems);
            form.Children.Add(MonitorsPanel);

            TestButton = new Button();
            TestButton.Click += OnTestClicked;
            SignInButton = new Button();
            SignInButton.Click += OnSignInClicked;
            ToolsPanel = new StackPanel();
            ToolsPanel.Children.Add(TestButton);
            ToolsPanel.Children.Add(SignInButton);
            form.Children.Add(ToolsPanel);

            TestResultBar = new InfoBar();
            form.Children.Add(TestResultBar);

            ActionBar = new EditorActionBar();
            // The action bar goes into row 2 of the root grid, outside the form panel, so it is
            // not part of the form's stack.
            Grid.SetRow(ActionBar, 2);
            ActionBar.SaveRequested += OnSaveRequested;
            ActionBar.CancelRequested += OnCancelRequested;
            ActionBar.DeleteRequested += OnDeleteRequested;
            root.Children.Add(ActionBar);
        }

        private async void OnDeleteRequested(object? sender, EventArgs e)
        {
            // With no client or no selection there is nothing to delete, so the handler returns
            // without showing the dialog.
            if (_client == null || _selected == null)
            {
                return;
            }
            // Close is the default button, so pressing Enter keeps the channel; XamlRoot ties the
            // dialog to this control's window, which WinUI requires.
            var confirm = new ContentDialog
            {
                Title = "Delete email channel?",
                Content = $"{_selected.Name} ({_selected.Address}) stops syncing and sending. Its conversations stay on the customers' records.",
                PrimaryButtonText = "Delete",
                CloseButtonText = "Keep",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = XamlRoot
            };
            ContentDialogStyleHelper.ApplyDefaultStyle(confirm);
            // Every result other than Primary, including Keep or dismissing the dialog, cancels
            // the delete.
            if (await confirm.ShowAsync() != ContentDialogResult.Primary)
            {
                return;
            }
            // The finally block always clears the busy state, even when the delete throws.
            BusyChanged?.Invoke(this, true);
            try
            {
                // The id is taken before _selected is cleared so that Deleted still receives it.
                var id = _selected.Id;
                await _client.GaltaroTenant.Messaging.DeleteEmailChannelAsync(id);
                _selected = null;
                Deleted?.Invoke(this, id);
            }
            catch (Exception ex)
            {
                // On failure, _selected keeps its value and Deleted is not raised, so the editor
                // stays on the same channel.
                await ShowErrorAsync("Delete failed", ex.Message);
            }
            finally
            {
                BusyChanged?.Invoke(this, false);
            }
        }
    }
}
