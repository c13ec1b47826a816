using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Messaging.Email;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels;

public sealed partial class EmailChannelEditor
{
    /// <summary>
    /// Fills the provider and preset pickers once (the provider items carry the enum as int, the
    /// preset items the index into Presets), so RenderDetailAsync's SelectedValue finds them.
    /// </summary>
    private Task EnsureListsAsync()
    {
        if (_listsReady)
            return Task.CompletedTask;

        ProviderBox.ItemsSource = new[]
            {
                EmailProviderEnum.ImapSmtp, EmailProviderEnum.Microsoft365, EmailProviderEnum.Gmail,
                EmailProviderEnum.SendGrid, EmailProviderEnum.Forwarding, EmailProviderEnum.Constant,
                EmailProviderEnum.MailChimp, EmailProviderEnum.Simulated,
            }
            .Select(p => new Option(ProviderLabel(p), (int)p))
            .ToList();
        PresetBox.ItemsSource = Presets.Select((p, i) => new Option(p.Label, i)).ToList();
        _listsReady = true;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Creates or updates the channel from the form, then applies the two flags the upsert does not
    /// carry (system default, the owner's default) and renders the stored channel.
    /// </summary>
    private async void OnSaveRequested(object? sender, EventArgs e)
    {
        if (_client is null || _selected is null)
            return;

        BusyChanged?.Invoke(this, true);
        try
        {
            var messaging = _client.GaltaroTenant.Messaging;
            var upsert = BuildUpsert();
            var saved = _isNew
                ? await messaging.CreateEmailChannelAsync(upsert)
                : await messaging.UpdateEmailChannelAsync(_selected.Id, upsert);

            var systemDefault = SystemDefaultBox.IsChecked == true;
            if (systemDefault != saved.IsSystemDefault)
                await messaging.SetSystemEmailChannelAsync(systemDefault ? saved.Id : null);

            var userDefault = UserDefaultBox.Visibility == Visibility.Visible && UserDefaultBox.IsChecked == true;
            if (userDefault != saved.IsUserDefault)
                await messaging.SetEmailChannelUserDefaultAsync(saved.Id, userDefault);

            saved = await messaging.GetEmailChannelAsync(saved.Id);
            _selected = saved;
            _isNew = false;
            await RenderDetailAsync(saved);
            Changed?.Invoke(this, saved);
        }
        catch (Exception ex)
        {
            await ShowErrorAsync("Save failed", ex.Message);
        }
        finally
        {
            BusyChanged?.Invoke(this, false);
        }
    }
}
