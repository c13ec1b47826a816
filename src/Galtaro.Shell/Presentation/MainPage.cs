/*
 * Builds the page's whole visual tree in code rather than markup, and binds its pieces by property
 * name to whatever DataContext they inherit. InitializeComponent assembles the root grid and fills
 * the top row with the header buttons that the Build* helpers create. Those helpers rely on
 * FindResource for styles and converters, and on ProvideResponsiveValue for sizes that change with
 * window width. InitializeComponent assigns the fields, so it must run before anything reads them.
 * The two Create* methods return delegates that are wired to controls elsewhere and read their
 * state only when invoked.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Uno.Toolkit.UI;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Presentation.Editors;
using Galtaro.Shell.Presentation.Events;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Capabilities;

namespace Galtaro.Shell.Presentation
{
    public sealed partial class MainPage : Page
    {
        /// <summary>
        /// Transparent border spanning grid rows 0–3 that sits first among the root children, so
        /// every later child draws above it.
        /// </summary>
        private Border NavigationRootScope;
        /// <summary>
        /// Starts collapsed with zero opacity, wraps OverlayHost, and takes ViewModel as its
        /// DataContext directly instead of inheriting one.
        /// </summary>
        private Border Overlay;
        private Button NavViewToggleButton;
        /// <summary>
        /// Added as the last root child, so it draws above every other element that shares its grid
        /// cells.
        /// </summary>
        private WindowChrome WindowChrome;
        /// <summary>
        /// Its Loaded and EditorClosed events are subscribed in InitializeComponent, before it is
        /// placed inside Overlay.
        /// </summary>
        private EditorHostControl OverlayHost;

        /// <summary>
        /// Builds the page layout.
        /// </summary>
        private void InitializeComponent()
        {
            NavigationCacheMode = NavigationCacheMode.Required;
            Background = new SolidColorBrush(Microsoft.UI.ColorHelper.FromArgb(0xFF, 0x23, 0x1F, 0x20));
            WindowChrome = new WindowChrome();

            NavigationRootScope = new Border
            {
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                Name = "NavigationRootScope",
            };
            Grid.SetRow(NavigationRootScope, 0);
            Grid.SetRowSpan(NavigationRootScope, 4);

            OverlayHost = new EditorHostControl
            {
                Name = "OverlayHost",
            };
            OverlayHost.Loaded += OverlayHost_Loaded;
            OverlayHost.EditorClosed += OverlayHost_EditorClosed;

            Overlay = new Border
            {
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                Name = "Overlay",
                Child = OverlayHost,
                Visibility = Visibility.Collapsed,
                Opacity = 0,
                DataContext = ViewModel,
            };
            Grid.SetRow(Overlay, 0);
            Grid.SetRowSpan(Overlay, 4);

            var sandboxJobProgress = new ProgressBar
            {
                Margin = new Thickness(0, 29, 0, 0),
                IsIndeterminate = false,
                ShowError = false,
                ShowPaused = false,
                Height = 3,
                Minimum = 0,
            };
            sandboxJobProgress.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("IsSandboxJobRunning"), Converter = FindResource<IValueConverter>("BoolToVisibilityConverter") });

            var sandboxJobBar = new InfoBar
            {
                Severity = InfoBarSeverity.Informational,
                IsIconVisible = true,
            };
            sandboxJobBar.SetBinding(InfoBar.IsOpenProperty, new Binding { Path = new PropertyPath("IsSandboxJobBarOpen"), Mode = BindingMode.TwoWay });
            sandboxJobBar.SetBinding(InfoBar.TitleProperty, new Binding { Path = new PropertyPath("SandboxJobBarTitle") });
            sandboxJobBar.SetBinding(InfoBar.MessageProperty, new Binding { Path = new PropertyPath("SandboxJobMessage") });
            sandboxJobBar.SetBinding(InfoBar.CloseButtonCommandProperty, new Binding { Path = new PropertyPath("DismissSandboxJobBarAsync") });

            var header = new RelativePanel
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                Children =
                {
                    BuildNavViewToggleButton(),
                    BuildEntityButton(),
                    BuildClockButton(),
                    BuildBroadcastButton(),
                },
            };
            SafeArea.SetInsets(header, SafeArea.InsetMask.Left | SafeArea.InsetMask.Top | SafeArea.InsetMask.Right);
            Grid.SetRow(header, 0);

            var debugPanel = new StackPanel();
            Grid.SetRow(debugPanel, 1);

            var tokenSecondsRun = new Run();
            tokenSecondsRun.SetBinding(Run.TextProperty, new Binding { Path = new PropertyPath("TokenSecondsLeft") });
            var tokenPanel = new StackPanel
            {
                Children =
                {
                    new TextBlock
                    {
                        Inlines = { tokenSecondsRun },
                    },
                },
            };

            var worktreeBanner = new WorktreeBanner();
            Grid.SetRow(worktreeBanner, 3);

            var sandboxFrame = new Border();
            Grid.SetRow(sandboxFrame, 0);
            Grid.SetRowSpan(sandboxFrame, 4);
            sandboxFrame.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("IsSandbox"), Converter = FindResource<IValueConverter>("BoolToVisibilityConverter"), FallbackValue = "Collapsed", TargetNullValue = "Collapsed" });

            var impersonationFrame = new Border();
            Grid.SetRow(impersonationFrame, 0);
            Grid.SetRowSpan(impersonationFrame, 4);
            impersonationFrame.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("IsImpersonating"), Converter = FindResource<IValueConverter>("BoolToVisibilityConverter"), FallbackValue = "Collapsed", TargetNullValue = "Collapsed" });

            var root = new Grid
            {
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(32, GridUnitType.Pixel) },
                    new RowDefinition { Height = new GridLength(32, GridUnitType.Pixel) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                },
                Children =
                {
                    NavigationRootScope,
                    Overlay,
                    sandboxJobProgress,
                    sandboxJobBar,
                    header,
                    debugPanel,
                    tokenPanel,
                    worktreeBanner,
                    sandboxFrame,
                    impersonationFrame,
                    WindowChrome,
                },
            };
            SafeArea.SetInsets(root, SafeArea.InsetMask.Left | SafeArea.InsetMask.Top | SafeArea.InsetMask.Right | SafeArea.InsetMask.Bottom | SafeArea.InsetMask.SoftInput);

            Content = root;
        }

        /// <summary>
        /// Besides returning the button, this stores it in the NavViewToggleButton field, so
        /// calling it again would replace the field's reference.
        /// </summary>
        private Button BuildNavViewToggleButton()
        {
            NavViewToggleButton = new Button
            {
                Content = new BitmapIcon
                {
                    UriSource = new Uri("ms-appx:///Assets/hamburger.png", UriKind.Absolute),
                },
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                BorderThickness = new Thickness(0),
                Name = "NavViewToggleButton",
            };
            Grid.SetRow(NavViewToggleButton, 0);
            Grid.SetColumn(NavViewToggleButton, 0);
            // Binds the click command by name to ToggleMenuOpen on the inherited DataContext.
            NavViewToggleButton.SetBinding(ButtonBase.CommandProperty, new Binding { Path = new PropertyPath("ToggleMenuOpen") });
            // Z-index 10 keeps the toggle above the other header children, which all stay at the
            // default of 0.
            Canvas.SetZIndex(NavViewToggleButton, 10);
            // The style is looked up by key; if FindResource finds nothing, the style is set to
            // null.
            NavViewToggleButton.Style = FindResource<Style>("PaneToggleButtonStyle");
            return NavViewToggleButton;
        }

        /// <summary>
        /// Stacks the bound FileAs and EntityId texts above a badge, with fonts, alignment and
        /// padding that depend on window width.
        /// </summary>
        private Button BuildEntityButton()
        {
            var fileAsText = new TextBlock
            {
                Foreground = new SolidColorBrush(Microsoft.UI.Colors.White),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                TextWrapping = TextWrapping.Wrap,
            };
            Canvas.SetZIndex(fileAsText, 1);
            // Resolves to 12, 14 or 16 for the Narrowest, Narrow and Wide widths; the string is
            // converted to a double by ProvideResponsiveFontSize.
            fileAsText.FontSize = ProvideResponsiveFontSize(fileAsText, new ResponsiveExtension { Narrowest = "12", Narrow = "14", Wide = "16" });
            fileAsText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("FileAs") });

            var entityIdText = new TextBlock
            {
                Foreground = new SolidColorBrush(Microsoft.UI.Colors.White),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                TextWrapping = TextWrapping.Wrap,
            };
            Canvas.SetZIndex(entityIdText, 1);
            // Gives the id line the same three widths at 8, 10 and 12, keeping it four points
            // smaller than the FileAs line at each width.
            entityIdText.FontSize = ProvideResponsiveFontSize(entityIdText, new ResponsiveExtension { Narrowest = "8", Narrow = "10", Wide = "12" });
            entityIdText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("EntityId") });

            var entityBadge = new InfoBadge();
            // Centres the badge in narrow windows and right-aligns it in wide ones.
            entityBadge.HorizontalAlignment = ProvideResponsiveAlignment(entityBadge, new ResponsiveExtension { Narrow = "Center", Wide = "Right" });

            var entityButton = new Button
            {
                Content = new StackPanel
                {
                    Children = { fileAsText, entityIdText, entityBadge },
                },
            };
            // The value "2" or "6" becomes the same padding on all four sides.
            entityButton.Padding = ProvideResponsivePadding(entityButton, new ResponsiveExtension { Narrow = "2", Wide = "6" });
            return entityButton;
        }

        /// <summary>
        /// Shows a ClockStatusText label and a bound-colour badge in a horizontal row. The button
        /// is built collapsed.
        /// </summary>
        private Button BuildClockButton()
        {
            // This text has no binding or text set here, so it stays empty unless something sets
            // it later.
            var clockIconText = new TextBlock
            {
                FontSize = 10.0,
                Margin = new Thickness(4, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Style = FindResource<Style>("GaltaroBodyTextStyle"),
            };

            var clockStatusText = new TextBlock
            {
                FontSize = 10.0,
                Margin = new Thickness(2, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Style = FindResource<Style>("GaltaroSupportingTextStyle"),
            };
            clockStatusText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("ClockStatusText") });

            var clockBadge = new InfoBadge();
            clockBadge.HorizontalAlignment = ProvideResponsiveAlignment(clockBadge, new ResponsiveExtension { Narrow = "Center", Wide = "Right" });
            // The badge background comes from ClockBadgeBrush rather than a fixed colour.
            clockBadge.SetBinding(Control.BackgroundProperty, new Binding { Path = new PropertyPath("ClockBadgeBrush") });

            var clockButton = new Button
            {
                Visibility = Visibility.Collapsed,
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                BorderThickness = new Thickness(0),
                Content = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                    Children = { clockIconText, clockStatusText, clockBadge },
                },
            };
            clockButton.Padding = ProvideResponsivePadding(clockButton, new ResponsiveExtension { Narrow = "2", Wide = "6" });
            // Attaches CapabilityEnum.TimeClock as this button's required capability through
            // CapabilityGate.
            CapabilityGate.SetRequires(clockButton, CapabilityEnum.TimeClock);
            ToolTipService.SetToolTip(clockButton, "Time clock");
            return clockButton;
        }

        /// <summary>
        /// Same layout as the clock button, plus a trailing text and a square colour swatch, tied
        /// to CapabilityEnum.BroadcastMessages.
        /// </summary>
        private Button BuildBroadcastButton()
        {
            var broadcastIconText = new TextBlock
            {
                FontSize = 10.0,
                Margin = new Thickness(4, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Style = FindResource<Style>("GaltaroBodyTextStyle"),
            };

            var broadcastStatusText = new TextBlock
            {
                FontSize = 10.0,
                Margin = new Thickness(2, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Style = FindResource<Style>("GaltaroSupportingTextStyle"),
            };
            broadcastStatusText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("BroadcastStatusText") });

            // Like the icon text, this has no text or binding assigned here.
            var broadcastTrailingText = new TextBlock
            {
                FontSize = 10.0,
                Margin = new Thickness(4, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Style = FindResource<Style>("GaltaroBodyTextStyle"),
            };

            var broadcastBadge = new Rectangle
            {
                Fill = new SolidColorBrush(Microsoft.UI.Colors.White),
            };
            // SetBinding replaces the white fill set in the initializer with the
            // BroadcastBadgeBrush binding.
            broadcastBadge.SetBinding(Shape.FillProperty, new Binding { Path = new PropertyPath("BroadcastBadgeBrush") });

            // The Viewbox scales the rectangle into a 12 by 12 box next to the texts.
            var broadcastButton = new Button
            {
                Visibility = Visibility.Collapsed,
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                BorderThickness = new Thickness(0),
                Content = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                    Children =
                    {
                        broadcastIconText,
                        broadcastStatusText,
                        broadcastTrailingText,
                        new Viewbox
                        {
                            UseLayoutRounding = false,
                            VerticalAlignment = VerticalAlignment.Center,
                            Width = 12,
                            Height = 12,
                            Child = broadcastBadge,
                        },
                    },
                },
            };
            broadcastButton.Padding = ProvideResponsivePadding(broadcastButton, new ResponsiveExtension { Narrow = "2", Wide = "6" });
            CapabilityGate.SetRequires(broadcastButton, CapabilityEnum.BroadcastMessages);
            ToolTipService.SetToolTip(broadcastButton, "Broadcast message");
            return broadcastButton;
        }

        /// <summary>
        /// Gives each event editor its own close handler that captures the editor instance, so the
        /// save goes to the right editor.
        /// </summary>
        private EventHandler<EditorHostControl.EditorCloseResult> CreateEventEditorClosedHandler(EventEditorControl editor)
        {
            return async (sender, result) =>
            {
                // Only a Saved result attempts a save; any other result closes the overlay at once
                // with that result.
                if (result == EditorHostControl.EditorCloseResult.Saved)
                {
                    // If TrySaveAsync returns false, nothing else runs and the overlay stays open.
                    if (await editor.TrySaveAsync())
                    {
                        await HideOverlayAsync(EditorHostControl.EditorCloseResult.Saved);
                        // The null-conditional call skips the notification when no
                        // ICurrentEntityService is registered.
                        ServiceLocator.GetService<ICurrentEntityService>()?.NotifyEventsChanged();
                    }
                }
                else
                {
                    await HideOverlayAsync(result);
                }
            };
        }

        /// <summary>
        /// The delegate reads SelectedIndex each time it is invoked, not when it is created. For
        /// example, index 1 gives 8 hours, and -1 (no selection) or any index from 3 up gives null.
        /// </summary>
        private static Func<TimeSpan?> CreateDurationSelector(ComboBox combo)
        {
            return () => combo.SelectedIndex switch
            {
                0 => TimeSpan.FromHours(4),
                1 => TimeSpan.FromHours(8),
                2 => TimeSpan.FromHours(12),
                _ => (TimeSpan?)null,
            };
        }

        private double ProvideResponsiveFontSize(TextBlock target, ResponsiveExtension extension)
        {
            // The responsive extension supplies strings such as "14";
            // XamlBindingHelper.ConvertValue turns them into a double before the unboxing cast.
            return (double)XamlBindingHelper.ConvertValue(typeof(double), ProvideResponsiveValue(target, typeof(TextBlock), "FontSize", typeof(double), extension));
        }

        private HorizontalAlignment ProvideResponsiveAlignment(FrameworkElement target, ResponsiveExtension extension)
        {
            // Converts names such as "Center" or "Right" into the enum value.
            return (HorizontalAlignment)XamlBindingHelper.ConvertValue(typeof(HorizontalAlignment), ProvideResponsiveValue(target, typeof(FrameworkElement), "HorizontalAlignment", typeof(HorizontalAlignment), extension));
        }

        private Thickness ProvideResponsivePadding(Control target, ResponsiveExtension extension)
        {
            // No conversion step here, so the provided value must already be a boxed Thickness or
            // the cast throws.
            return (Thickness)ProvideResponsiveValue(target, typeof(Control), "Padding", typeof(Thickness), extension);
        }

        /// <summary>
        /// Runs a ResponsiveExtension outside XAML parsing by building the parser context that a
        /// markup extension would get for the named property on the target.
        /// </summary>
        private object ProvideResponsiveValue(FrameworkElement target, Type ownerType, string propertyName, Type propertyType, ResponsiveExtension extension)
        {
            // Uses the page's resource dictionary as the root when the page provides a non-null
            // one, and otherwise uses the page itself.
            object rootObject = (object)((this as object) as Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? this;
            return ((IMarkupExtensionOverrides)extension).ProvideValue(Uno.UI.Helpers.MarkupHelper.CreateParserContext(target, ownerType, propertyName, propertyType, rootObject));
        }

        /// <summary>
        /// Looks in the page's own resources first, then in the application's, and returns null if
        /// neither has the key.
        /// </summary>
        private T FindResource<T>(string key) where T : class
        {
            // A local entry with the key but the wrong type is skipped, and the search falls
            // through to application resources.
            if (Resources.TryGetValue(key, out var local) && local is T localValue)
            {
                return localValue;
            }

            var application = Application.Current;
            if (application != null && application.Resources.TryGetValue(key, out var shared))
            {
                // An application entry of the wrong type yields null rather than continuing the
                // search.
                return shared as T;
            }

            return null;
        }
    }
}
