/*
 * Lets the user choose a UI text size, saves it through a looked-up service, and offers to restart
 * the app so the new size applies everywhere. On load, the selection is set from the service's
 * current value while a flag tells the selection handler to ignore that change. The option index
 * maps directly to the text-size enum by cast.
 */
using System.Diagnostics;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Theming;

namespace Galtaro.Shell.Presentation.Maintenance.Settings;

public sealed partial class UserSettingsControl : UserControl
{
    private readonly IUiTextSizeService? _textSize;
    private bool _initializing;

    public UserSettingsControl()
    {
        this.InitializeComponent();
        // The lookup may return null; both handlers then return early.
        _textSize = ServiceLocator.GetService<IUiTextSizeService>();
        Loaded += OnLoaded;
    }

    private void OnLoaded(object? sender, RoutedEventArgs e)
    {
        // Unsubscribing stops a later Loaded event from overwriting the user's choice.
        Loaded -= OnLoaded;

        if (_textSize is null)
            return;

        _initializing = true;
        // The item order must match the enum values. For example, value 2 selects the third item.
        TextSizeOptions.SelectedIndex = (int)_textSize.Current;
        _initializing = false;
    }

    private async void TextSizeOptions_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_initializing || _textSize is null)
            return;

        if (TextSizeOptions.SelectedIndex < 0)
            return;

        var newValue = (UiTextSize)TextSizeOptions.SelectedIndex;
        if (newValue == _textSize.Current)
            return;

        // The size is saved before the prompt, so choosing "Later" still keeps it.
        await _textSize.SetAsync(newValue);

        var restart = await PromptRestartAsync();
        if (restart)
            RestartApp();
    }

    private async Task<bool> PromptRestartAsync()
    {
        var dialog = new ContentDialog
        {
            Title = "Restart required",
            Content = "The new text size will apply across the app after a restart.",
            PrimaryButtonText = "Restart now",
            CloseButtonText = "Later",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = this.XamlRoot
        };

        if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var styleObj)
            && styleObj is Style style)
        {
            dialog.Style = style;
        }

        var result = await dialog.ShowAsync();
        return result == ContentDialogResult.Primary;
    }

    private static void RestartApp()
    {
        var exe = Environment.ProcessPath;
        if (!string.IsNullOrEmpty(exe))
        {
            // Starts a new copy of this executable. If its path is unknown, the app only exits.
            Process.Start(new ProcessStartInfo
            {
                FileName = exe,
                UseShellExecute = true
            });
        }

        Environment.Exit(0);
    }
}
