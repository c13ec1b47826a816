using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Reporting;
using Galtaro.Shell.Services;
using Windows.System;

namespace Galtaro.Shell.Presentation.Shared.Messaging;

/// <summary>
/// Offers to reconnect a sending mailbox whose credentials stopped working: a provider sign-in in the
/// browser, or a new password. Its callers (SendMessageDialog, ReportEmailPanel) call
/// <see cref="Show"/> with the mailbox to reconnect (null hides the panel) and hear back through
/// <see cref="StatusChanged"/>, <see cref="BusyChanged"/> and <see cref="Reconnected"/>.
/// </summary>
public sealed class MailboxReconnectPanel : UserControl
{
    private readonly TextBlock _prompt;
    private readonly PasswordBox _passwordBox;
    private readonly Button _reconnectButton;
    private ReportEmailReconnectDto? _reconnect;

    /// <summary>Reports an outcome to show: the message and whether it is an error.</summary>
    public event Action<string, bool>? StatusChanged;

    /// <summary>Raised true while a reconnect runs, false when it ends.</summary>
    public event Action<bool>? BusyChanged;

    /// <summary>Raised with the mailbox address once its credentials are saved.</summary>
    public event Action<string>? Reconnected;

    public MailboxReconnectPanel()
    {
        _prompt = new TextBlock { TextWrapping = TextWrapping.Wrap };
        _passwordBox = new PasswordBox { PlaceholderText = "New password", MinWidth = 220 };
        _reconnectButton = new Button { Content = "Reconnect" };
        _reconnectButton.Click += ReconnectButton_Click;

        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        row.Children.Add(_passwordBox);
        row.Children.Add(_reconnectButton);

        var panel = new StackPanel { Spacing = 6 };
        panel.Children.Add(_prompt);
        panel.Children.Add(row);
        Content = panel;
        Visibility = Visibility.Collapsed;
    }

    /// <summary>Shows the panel for <paramref name="reconnect"/>, or hides it when null.</summary>
    public void Show(ReportEmailReconnectDto? reconnect)
    {
        _reconnect = reconnect;
        if (reconnect is null)
        {
            Visibility = Visibility.Collapsed;
            return;
        }

        _prompt.Text = reconnect.CanReconnect
            ? reconnect.Address + " needs reconnecting before it can send."
            : reconnect.Address + " needs reconnecting; ask its owner or an administrator.";
        _passwordBox.Password = string.Empty;
        _passwordBox.Visibility = reconnect.CanReconnect && !reconnect.SignIn ? Visibility.Visible : Visibility.Collapsed;
        _reconnectButton.Content = reconnect.SignIn ? "Sign in again" : "Reconnect";
        _reconnectButton.Visibility = reconnect.CanReconnect ? Visibility.Visible : Visibility.Collapsed;
        Visibility = Visibility.Visible;
    }

    private async void ReconnectButton_Click(object sender, RoutedEventArgs e)
    {
        if (_reconnect is not { } reconnect
            || ServiceLocator.ServiceProvider?.GetService<IGaltaroClient>() is not { } client)
        {
            return;
        }

        BusyChanged?.Invoke(true);
        try
        {
            if (reconnect.SignIn)
            {
                var start = await client.GaltaroTenant.Messaging.BeginEmailOAuthAsync(reconnect.ChannelId);
                if (!start.IsConfigured || string.IsNullOrWhiteSpace(start.AuthorizeUrl))
                {
                    StatusChanged?.Invoke(start.Message ?? "Sign-in is not configured on the server yet.", true);
                    return;
                }
                await Launcher.LaunchUriAsync(new Uri(start.AuthorizeUrl));
                StatusChanged?.Invoke("Finish the sign-in in your browser, then send again.", false);
                return;
            }

            await client.GaltaroTenant.Messaging.SetEmailChannelPasswordAsync(reconnect.ChannelId, _passwordBox.Password);
            Show(null);
            Reconnected?.Invoke(reconnect.Address);
        }
        catch (Exception ex)
        {
            StatusChanged?.Invoke("Couldn't reconnect " + reconnect.Address + ": " + ex.Message, true);
        }
        finally
        {
            BusyChanged?.Invoke(false);
        }
    }
}
