using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Corkboard
{
    public sealed partial class CorkboardNoteDialog : global::Microsoft.UI.Xaml.Controls.ContentDialog
    {
        public sealed record NewNoteResult(CorkboardCardDto Card, string SentTo, string Problem);

        private enum NoteFor
        {
            Me = 0,
            Send = 1,
            Share = 2,
        }

        private readonly ICorkboardApi _api;
        private CorkboardCardDto _card;
        private CorkboardCardSaveDto _seed = new CorkboardCardSaveDto();
        private string _baseline = string.Empty;
        private bool _loading = true;
        private bool _busy;
        private NoteFor _for;
        private List<CorkboardUserDto> _users;
        private readonly List<(CorkboardUserDto User, ToggleButton Toggle)> _people = new List<(CorkboardUserDto User, ToggleButton Toggle)>();
        private string _sentTo;
        private string _problem;

        public CorkboardCardDto Saved { get; private set; }

        private CorkboardNoteDialog(ICorkboardApi api)
        {
            InitializeComponent();
            DialogEnterKey.KeepInTextBox(TextBox);
            _api = api;
        }

        public static async Task<NewNoteResult> ShowNewAsync(XamlRoot xamlRoot, ICorkboardApi api, int folderId, int x, int y)
        {
            var dialog = new CorkboardNoteDialog(api) { XamlRoot = xamlRoot };
            dialog._seed = new CorkboardCardSaveDto { FolderId = folderId, X = x, Y = y };
            dialog.TitleText.Text = "New note";
            dialog.ForPanel.Visibility = Visibility.Visible;
            dialog.Begin();

            await dialog.ShowAsync();

            var saved = dialog.Saved;
            return saved != null ? new NewNoteResult(saved, dialog._sentTo, dialog._problem) : null;
        }

        public static async Task<CorkboardCardDto> ShowEditAsync(XamlRoot xamlRoot, ICorkboardApi api, CorkboardCardDto card)
        {
            var dialog = new CorkboardNoteDialog(api) { XamlRoot = xamlRoot };
            dialog._card = card;
            dialog._seed = new CorkboardCardSaveDto
            {
                Title = card.Title,
                Text = card.Text,
                Irl = card.Irl,
                FolderId = card.FolderId,
                DueDate = card.DueDate,
                Color = card.Color,
                X = card.X,
                Y = card.Y,
                Width = card.Width,
                Height = card.Height,
            };
            dialog.TitleText.Text = string.IsNullOrWhiteSpace(card.RecordCaption) ? "Note" : card.RecordCaption;
            dialog.TitleBox.Text = card.Title;
            dialog.TextBox.Text = (card.Text ?? string.Empty).Replace("\r\n", "\n").Replace("\n", "\r");
            dialog.DuePicker.Date = card.DueDate is DateTime due ? new DateTimeOffset(due.Date) : null;

            if (!card.IsOwner)
            {
                dialog.ReadOnlyText.Visibility = Visibility.Visible;
                dialog.TitleBox.IsReadOnly = true;
                dialog.TextBox.IsReadOnly = true;
                dialog.DuePicker.IsEnabled = false;
                dialog.ClearDueButton.Visibility = Visibility.Collapsed;
                dialog.PrimaryButtonText = string.Empty;
                dialog.CloseButtonText = "Close";
            }

            dialog.Begin();

            await dialog.ShowAsync();

            return dialog.Saved;
        }

        private IEnumerable<CorkboardUserDto> ChosenPeople =>
            _people.Where(p => p.Toggle.IsChecked == true).Select(p => p.User);

        private string NoteText => TextBox.Text.Replace("\r\n", "\n").Replace('\r', '\n');

        private void Begin()
        {
            _baseline = CurrentSignature();
            _loading = false;
            IsPrimaryButtonEnabled = false;
            Opened += (_, _) => TitleBox.Focus(FocusState.Programmatic);
        }

        private string CurrentSignature()
        {
            return string.Join("|",
                TitleBox.Text.Trim(),
                NoteText,
                DuePicker.Date?.Date.ToString("yyyy-MM-dd") ?? string.Empty);
        }

        private void RecomputeDirty()
        {
            if (_loading)
            {
                return;
            }

            bool canEdit = _card == null || _card.IsOwner;
            IsPrimaryButtonEnabled = canEdit
                && !_busy
                && !string.IsNullOrWhiteSpace(TitleBox.Text)
                && CurrentSignature() != _baseline
                && (_for == NoteFor.Me || ChosenPeople.Any());
        }

        private async void ForBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_loading)
            {
                return;
            }

            _for = (NoteFor)Math.Max(0, ForBox.SelectedIndex);
            PrimaryButtonText = _for switch
            {
                NoteFor.Send => "Send",
                NoteFor.Share => "Share",
                _ => "Save",
            };

            if (_for == NoteFor.Me)
            {
                ForHint.Visibility = Visibility.Collapsed;
                PeopleScroller.Visibility = Visibility.Collapsed;
                RecomputeDirty();
                return;
            }

            ForHint.Text = _for == NoteFor.Send
                ? "It goes straight onto their board, not yours."
                : "It hangs on your board and theirs. They can log notes on it; only you can change it.";
            ForHint.Visibility = Visibility.Visible;

            try
            {
                if (_users == null)
                {
                    _users = await _api.GetUsersAsync() ?? new List<CorkboardUserDto>();
                }
            }
            catch (Exception ex)
            {
                ErrorBar.Message = "The list of people could not be loaded: " + ex.Message;
                ErrorBar.IsOpen = true;
                _users = null;
                RecomputeDirty();
                return;
            }

            BuildPeople();
            RecomputeDirty();
        }

        private void BuildPeople()
        {
            var chosen = ChosenPeople.Select(u => u.EntityId).ToHashSet();
            _people.Clear();
            PeoplePanel.Children.Clear();

            var users = _users;
            if (users == null || users.Count <= 0)
            {
                ForHint.Text = "No one else can use the Corkboard yet. An administrator grants it to a role under Security.";
                PeopleScroller.Visibility = Visibility.Collapsed;
                return;
            }

            bool picked = false;
            foreach (var user in users.OrderBy(u => u.Name, StringComparer.CurrentCultureIgnoreCase))
            {
                ToggleButton toggle;
                if (_for == NoteFor.Send)
                {
                    bool check = !picked && chosen.Contains(user.EntityId);
                    picked |= check;
                    toggle = new RadioButton { Content = user.Name, GroupName = "CorkNoteSendTo", IsChecked = check };
                }
                else
                {
                    toggle = new CheckBox { Content = user.Name, IsChecked = chosen.Contains(user.EntityId) };
                }

                AutomationProperties.SetAutomationId(toggle, $"CorkNotePerson{user.EntityId}");
                AutomationProperties.SetName(toggle, user.Name);
                toggle.Checked += (_, _) => RecomputeDirty();
                toggle.Unchecked += (_, _) => RecomputeDirty();

                _people.Add((user, toggle));
                PeoplePanel.Children.Add(toggle);
            }

            PeopleScroller.Visibility = Visibility.Visible;
        }

        private void Field_TextChanged(object sender, TextChangedEventArgs e)
        {
            RecomputeDirty();
        }

        private void DuePicker_DateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
        {
            RecomputeDirty();
        }

        private void ClearDue_Click(object sender, RoutedEventArgs e)
        {
            DuePicker.Date = null;
            RecomputeDirty();
        }

        private async void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            var deferral = args.GetDeferral();
            _busy = true;
            IsPrimaryButtonEnabled = false;
            ErrorBar.IsOpen = false;

            try
            {
                var save = new CorkboardCardSaveDto
                {
                    Title = TitleBox.Text.Trim(),
                    Text = string.IsNullOrWhiteSpace(NoteText) ? null : NoteText.TrimEnd(),
                    Irl = _seed.Irl,
                    FolderId = _seed.FolderId,
                    DueDate = DuePicker.Date?.Date,
                    Color = _seed.Color,
                    X = _seed.X,
                    Y = _seed.Y,
                    Width = _seed.Width,
                    Height = _seed.Height,
                };

                Saved = _card == null
                    ? await _api.CreateCardAsync(save)
                    : await _api.UpdateCardAsync(_card.Id, save);

                if (_card == null && _for != NoteFor.Me)
                {
                    await SendOrShareAsync(Saved);
                }
            }
            catch (Exception ex)
            {
                args.Cancel = true;
                ErrorBar.Message = "The note could not be saved: " + ex.Message;
                ErrorBar.IsOpen = true;
            }
            finally
            {
                _busy = false;
                RecomputeDirty();
                deferral.Complete();
            }
        }

        private async Task SendOrShareAsync(CorkboardCardDto card)
        {
            var people = ChosenPeople.ToList();
            try
            {
                if (_for == NoteFor.Send)
                {
                    await _api.SendCardAsync(card.Id, people[0].EntityId);
                    _sentTo = people[0].Name;
                    return;
                }

                await _api.SetSharesAsync(card.Id, people.Select(p => p.EntityId).ToList());
                card.IsShared = true;
            }
            catch (Exception ex)
            {
                _problem = _for == NoteFor.Send
                    ? "The note is on your board, but it could not be sent: " + ex.Message
                    : "The note is on your board, but it could not be shared: " + ex.Message;
            }
        }
    }
}
