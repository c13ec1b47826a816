/*
 * Attaches data bindings from the page's controls to properties of their binding source, naming
 * each property by a string path, and places two panels in the page grid. Each Configure method
 * takes one already-built control and sets its bindings or grid position, so a caller must create
 * the control before passing it in. A misspelled or renamed source property is not caught at
 * compile time; that binding just never delivers a value. Visibility bindings share converters
 * that GetConverter looks up by key in the application resources.
 */
using System;
using System.IO;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Uno.Extensions.Navigation;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Models;

namespace Galtaro.Shell.Presentation;

public sealed partial class MainPage : Page
{
    /// <summary>
    /// Looks the converter up in Application.Current.Resources on every call, so the key must
    /// already be registered there. The cast throws if that entry is not an IValueConverter.
    /// </summary>
    private static IValueConverter GetConverter(string key) =>
        (IValueConverter)Application.Current.Resources[key];

    private static void ConfigureExitImpersonationButton(Button button)
    {
        button.SetBinding(ButtonBase.CommandProperty, new Binding { Path = new PropertyPath("ExitImpersonationAsync") });
    }

    private static void ConfigureImpersonationInfoBar(InfoBar infoBar)
    {
        // OneWay lets the bar follow IsImpersonating but never writes back. The user leaves
        // impersonation through the button bound to ExitImpersonationAsync.
        infoBar.SetBinding(InfoBar.IsOpenProperty, new Binding { Path = new PropertyPath("IsImpersonating"), Mode = BindingMode.OneWay });
    }

    private static void ConfigureClockInButton(Button button)
    {
        button.SetBinding(ButtonBase.CommandProperty, new Binding { Path = new PropertyPath("ClockInFromPromptAsync") });
    }

    private static void ConfigureClockInInfoBar(InfoBar infoBar)
    {
        // TwoWay, so when the user closes the prompt bar, IsOpen becomes false and that false is
        // written back into IsClockInPromptOpen.
        infoBar.SetBinding(InfoBar.IsOpenProperty, new Binding { Path = new PropertyPath("IsClockInPromptOpen"), Mode = BindingMode.TwoWay });
    }

    private static void ConfigureNotificationPanel(StackPanel panel)
    {
        // These attached values take effect only when the panel is a child of a Grid. They put it
        // in row 1, spanning columns 0 to 2.
        Grid.SetRow(panel, 1);
        Grid.SetColumn(panel, 0);
        Grid.SetColumnSpan(panel, 3);
    }

    private static void ConfigureContentLoadingRing(ProgressRing ring)
    {
        ring.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath("IsContentLoading"),
            Converter = GetConverter("BoolToVisibilityConverter")
        });
    }

    private static void ConfigureSupportBadge(InfoBadge badge)
    {
        // Value and Visibility both read NumUnreadSupport. The number shown and whether the badge
        // appears come from the same count, with visibility going through
        // IntToVisibilityConverter.
        badge.SetBinding(InfoBadge.ValueProperty, new Binding { Path = new PropertyPath("NumUnreadSupport") });
        badge.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath("NumUnreadSupport"),
            Converter = GetConverter("IntToVisibilityConverter")
        });
    }

    private static void ConfigureActionBarPanel(StackPanel panel)
    {
        // Places the panel in row 2, column 2, below the notification panel's row.
        Grid.SetRow(panel, 2);
        Grid.SetColumn(panel, 2);
        panel.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath("IsActionBarOpen"),
            Converter = GetConverter("BoolToVisibilityConverter")
        });
    }

    private static void ConfigureUpdateButton(Button button)
    {
        button.SetBinding(ContentControl.ContentProperty, new Binding { Path = new PropertyPath("UpdateBarButtonText") });
        button.SetBinding(ButtonBase.CommandProperty, new Binding { Path = new PropertyPath("ApplyUpdateAsync") });
        // Binds to the same IsUpdateDownloading as the update progress bar, but passes "invert" as
        // the converter parameter. That parameter is the only difference between the two bindings.
        button.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath("IsUpdateDownloading"),
            Converter = GetConverter("BoolToVisibilityConverter"),
            ConverterParameter = "invert"
        });
    }

    private static void ConfigureUpdateProgressBar(ProgressBar progressBar)
    {
        progressBar.SetBinding(RangeBase.ValueProperty, new Binding { Path = new PropertyPath("UpdateDownloadProgress") });
        progressBar.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath("IsUpdateDownloading"),
            Converter = GetConverter("BoolToVisibilityConverter")
        });
    }

    private static void ConfigureUpdateInfoBar(InfoBar infoBar)
    {
        // No Mode is set, so this uses the default OneWay. Closing the bar does not reset
        // IsUpdateBarOpen; the close button runs DismissUpdateAsync instead.
        infoBar.SetBinding(InfoBar.IsOpenProperty, new Binding { Path = new PropertyPath("IsUpdateBarOpen") });
        infoBar.SetBinding(InfoBar.TitleProperty, new Binding { Path = new PropertyPath("UpdateBarTitle") });
        infoBar.SetBinding(InfoBar.MessageProperty, new Binding { Path = new PropertyPath("UpdateBarMessage") });
        infoBar.SetBinding(InfoBar.CloseButtonCommandProperty, new Binding { Path = new PropertyPath("DismissUpdateAsync") });
    }

    private static void ConfigureRetryWarmupButton(Button button)
    {
        button.SetBinding(ButtonBase.CommandProperty, new Binding { Path = new PropertyPath("RetryWarmupAsync") });
    }

    private static void ConfigureWarmupInfoBar(InfoBar infoBar)
    {
        // TwoWay, so a user closing the warmup bar writes false into WarmupFailed.
        infoBar.SetBinding(InfoBar.IsOpenProperty, new Binding { Path = new PropertyPath("WarmupFailed"), Mode = BindingMode.TwoWay });
    }

    private static void ConfigureCopyButton(Button button)
    {
        button.SetBinding(ContentControl.ContentProperty, new Binding { Path = new PropertyPath("CopyBarButtonText") });
        button.SetBinding(ButtonBase.CommandProperty, new Binding { Path = new PropertyPath("AcknowledgeCopyAsync") });
        button.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath("ShowCopyBarButton"),
            Converter = GetConverter("BoolToVisibilityConverter")
        });
    }

    private static void ConfigureCopyProgressBar(ProgressBar progressBar)
    {
        progressBar.SetBinding(RangeBase.ValueProperty, new Binding { Path = new PropertyPath("CopyProgress") });
        // Value and IsIndeterminate are both bound. The source can switch the bar between a
        // measured CopyProgress and an indeterminate state while IsCopyRunning keeps it visible.
        progressBar.SetBinding(ProgressBar.IsIndeterminateProperty, new Binding { Path = new PropertyPath("IsCopyProgressIndeterminate") });
        progressBar.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath("IsCopyRunning"),
            Converter = GetConverter("BoolToVisibilityConverter")
        });
    }

    private static void ConfigureCopyInfoBar(InfoBar infoBar)
    {
        // IsOpen is TwoWay here, unlike the update bar, and DismissCopyBarAsync is also bound as
        // the close command. Closing the bar both writes false into IsCopyBarOpen and runs that
        // command.
        infoBar.SetBinding(InfoBar.IsOpenProperty, new Binding { Path = new PropertyPath("IsCopyBarOpen"), Mode = BindingMode.TwoWay });
        infoBar.SetBinding(InfoBar.TitleProperty, new Binding { Path = new PropertyPath("CopyBarTitle") });
        infoBar.SetBinding(InfoBar.MessageProperty, new Binding { Path = new PropertyPath("CopyMessage") });
        infoBar.SetBinding(InfoBar.CloseButtonCommandProperty, new Binding { Path = new PropertyPath("DismissCopyBarAsync") });
    }

    private static void ConfigureSandboxJobButton(Button button)
    {
        button.SetBinding(ContentControl.ContentProperty, new Binding { Path = new PropertyPath("SandboxJobBarButtonText") });
        button.SetBinding(ButtonBase.CommandProperty, new Binding { Path = new PropertyPath("DismissSandboxJobBarAsync") });
        // Visibility follows ShowSandboxJobBarButton. The command bound just above is
        // DismissSandboxJobBarAsync.
        button.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath("ShowSandboxJobBarButton"),
            Converter = GetConverter("BoolToVisibilityConverter")
        });
    }
}
