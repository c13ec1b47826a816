/*
 * Code-behind for a login page. On load it resolves the view model from the page's service
 * provider, sets it as data context, and focuses the first field still empty among tenant key,
 * user name and password. A flag set at the end of loading keeps the text-changed handlers idle
 * until then. Choosing a tenant fills in the last user name stored for it, and clearing the tenant
 * clears the user name. Pressing Enter in the password box runs the login button's command.
 */
using Windows.Foundation;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Shell.Login;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation;

public sealed partial class LoginPage : Page
{
    /// <summary>
    /// Set only after the view model is attached and focus is placed; until then both text handlers
    /// return at once, so initial bound values trigger no lookups.
    /// </summary>
    private bool _isLoaded;

    public LoginPage()
    {
        this.InitializeComponent();
        this.Loaded += async (_, _) =>
        {
            // Without a provider the view model cannot be resolved, so loading throws instead of
            // leaving the page unbound.
            if (this.GetServiceProvider() is not { } serviceProvider)
            {
                throw new InvalidOperationException("ServiceProvider not available");
            }

            this.DataContext = serviceProvider.GetRequiredService<LoginViewModel>();

            if (this.DataContext is LoginViewModel vm)
            {
                // Focus follows these values: with tenant and user name both present it goes to
                // the password, with only the tenant to the user name, otherwise to the tenant
                // box.
                var tenant = await vm.Model.TenantKey;
                var username = await vm.Model.UserName;

                if (!string.IsNullOrWhiteSpace(tenant) && !string.IsNullOrWhiteSpace(username))
                {
                    this.PasswordBox.Focus(Microsoft.UI.Xaml.FocusState.Programmatic);
                }
                else if (!string.IsNullOrWhiteSpace(tenant))
                {
                    this.UserNameBox.Focus(Microsoft.UI.Xaml.FocusState.Programmatic);
                }
                else
                {
                    this.TenantKeyBox.Focus(Microsoft.UI.Xaml.FocusState.Programmatic);
                }

                _isLoaded = true;
            }
        };
    }

    private async void TenantKeyBox_TextChanged(Microsoft.UI.Xaml.Controls.AutoSuggestBox sender, Microsoft.UI.Xaml.Controls.AutoSuggestBoxTextChangedEventArgs args)
    {
        if (!_isLoaded || this.DataContext is not LoginViewModel vm)
        {
            return;
        }

        // Empty tenant text clears the stored user name and its box, then reopens the suggestion
        // list so a tenant can be picked again.
        var text = sender.Text ?? string.Empty;

        if (string.IsNullOrEmpty(text))
        {
            await vm.Model.UserName.Set(string.Empty, CancellationToken.None);
            UserNameBox.Text = string.Empty;
            sender.IsSuggestionListOpen = true;
            return;
        }

        // Typed keystrokes are ignored, so the lookup runs only for a chosen suggestion or text
        // set in code, never for a partly typed key.
        if (args.Reason != Microsoft.UI.Xaml.Controls.AutoSuggestionBoxTextChangeReason.SuggestionChosen &&
            args.Reason != Microsoft.UI.Xaml.Controls.AutoSuggestionBoxTextChangeReason.ProgrammaticChange)
        {
            return;
        }

        var lastUsername = await vm.Model.GetLastUserNameForTenantAsync(text, CancellationToken.None);
        // If no user name is stored for the tenant, the current one is kept.
        if (!string.IsNullOrEmpty(lastUsername))
        {
            await vm.Model.UserName.Set(lastUsername, CancellationToken.None);
        }
    }

    private void UserNameBox_TextChanged(Microsoft.UI.Xaml.Controls.AutoSuggestBox sender, Microsoft.UI.Xaml.Controls.AutoSuggestBoxTextChangedEventArgs args)
    {
        if (!_isLoaded)
        {
            return;
        }

        // Only typing that empties the box reopens its suggestions; programmatic changes leave the
        // list alone.
        if (args.Reason != Microsoft.UI.Xaml.Controls.AutoSuggestionBoxTextChangeReason.UserInput)
        {
            return;
        }

        if (string.IsNullOrEmpty(sender.Text))
        {
            sender.IsSuggestionListOpen = true;
        }
    }

    private void PasswordRevealToggle_Checked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Reveal mode and icon change together; the Unchecked handler restores both.
        this.PasswordBox.PasswordRevealMode = Microsoft.UI.Xaml.Controls.PasswordRevealMode.Visible;
        this.PasswordRevealIcon.Symbol = Microsoft.UI.Xaml.Controls.Symbol.Clear;
    }

    private void PasswordRevealToggle_Unchecked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        this.PasswordBox.PasswordRevealMode = Microsoft.UI.Xaml.Controls.PasswordRevealMode.Hidden;
        this.PasswordRevealIcon.Symbol = Microsoft.UI.Xaml.Controls.Symbol.View;
    }

    private async void PasswordBox_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        // Enter submits only while CanLogin is true, and the command's own CanExecute is checked
        // again, so the keyboard takes the same path as clicking the button.
        if (e.Key == Windows.System.VirtualKey.Enter && await ((LoginViewModel)this.DataContext).Model.CanLogin)
        {
            e.Handled = true;

            if (this.LoginButton.Command is { } command && command.CanExecute(this.LoginButton.CommandParameter))
            {
                command.Execute(this.LoginButton.CommandParameter);
            }
        }
    }

    private void ResetPageButton_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
    }

    private void SandboxInfoButton_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Shows the flyout attached to the clicked element.
        Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase.ShowAttachedFlyout((Microsoft.UI.Xaml.FrameworkElement)sender);
    }
}
