/*
 * Lays out a XAML-filled list of input elements as a grid with a caption column and reports when
 * any of their values change. Whenever Fields changes, SyncHooks walks each item and, recursively,
 * the children of any item that is a Panel. It subscribes each element's value-change event
 * through Hook and keeps one unsubscribe action per element in _hooks. Rebuild then clears the
 * grid and re-places every item, adding a heading row for a Heading and a right-aligned caption
 * for a Label. A change in any hooked element raises FieldValueChanged with the top-level Fields
 * item that contains it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Windows.Foundation;

namespace Galtaro.Components.Primitives
{
    /// <summary>
    /// A vertical stack of criteria fields with one optional page-level title above them.
    /// Children are added via XAML. Each may carry <c>Label</c> (a caption beside it)
    /// and/or <c>Heading</c> (starts a new auto section). <c>FieldValueChanged</c> raises
    /// with the owning field item on value change.
    /// </summary>
    [ContentProperty(Name = nameof(Fields))]
    public sealed partial class CriteriaPanel : UserControl
    {
        /// <summary>
        /// The change callback only toggles the visibility of TitleText; an empty or
        /// whitespace-only title collapses it.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(CriteriaPanel),
                new PropertyMetadata(string.Empty, OnTitleChanged));

        /// <summary>
        /// Attached property read by Rebuild: a non-empty value puts a caption in column 0 and the
        /// item in column 1.
        /// </summary>
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.RegisterAttached("Label", typeof(string), typeof(CriteriaPanel),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Attached property read by Rebuild: a non-empty value inserts a heading row spanning both
        /// columns before the item.
        /// </summary>
        public static readonly DependencyProperty HeadingProperty =
            DependencyProperty.RegisterAttached("Heading", typeof(string), typeof(CriteriaPanel),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Maps each hooked element to the action that removes its subscription; SyncHooks keeps
        /// its keys equal to the elements found under the current Fields.
        /// </summary>
        private readonly Dictionary<FrameworkElement, Action> _hooks = [];

        public CriteriaPanel()
        {
            InitializeComponent();
            // Uses the application's BodyStrongTextBlockStyle when the application resources hold
            // a Style under that key, otherwise the panel's fallback; HeadingStyle applies the
            // same rule.
            TitleText.Style = (Style)(Application.Current?.Resources.TryGetValue(
                "BodyStrongTextBlockStyle", out object? style) == true && style is Style s
                ? s
                : Resources["CriteriaHeadingFallbackStyle"]);

            // Items added from XAML come through this event, so hooks and layout follow every add,
            // remove or replace.
            Fields.CollectionChanged += OnFieldsChanged;
            // Loaded can fire more than once; Rebuild clears the grid first, so repeating it lays
            // the items out again without duplicates.
            Loaded += (_, _) => Rebuild();
        }

        /// <summary>
        /// The argument is the top-level Fields item, not the inner control that changed.
        /// </summary>
        public event EventHandler<FrameworkElement>? FieldValueChanged;

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public ObservableCollection<FrameworkElement> Fields { get; } = [];

        private static void OnTitleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Skips when TitleText is null; Rebuild applies the same whitespace rule, so the
            // title's visibility is still set when the panel loads.
            if (d is CriteriaPanel panel && panel.TitleText is not null)
                panel.TitleText.Visibility = string.IsNullOrWhiteSpace(e.NewValue as string)
                    ? Visibility.Collapsed : Visibility.Visible;
        }

        public static string GetLabel(DependencyObject obj) => (string)obj.GetValue(LabelProperty);
        public static void SetLabel(DependencyObject obj, string value) => obj.SetValue(LabelProperty, value);

        public static string GetHeading(DependencyObject obj) => (string)obj.GetValue(HeadingProperty);
        public static void SetHeading(DependencyObject obj, string value) => obj.SetValue(HeadingProperty, value);

        // ------------------------------------------------------------------
        // Change tracking — hooks the inputs on the items themselves and on
        // the controls nested inside items that are panels.
        // ------------------------------------------------------------------

        private void OnFieldsChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            SyncHooks();
            Rebuild();
        }

        /// <summary>
        /// Builds the element-to-owner map from scratch, then diffs it against _hooks: stale
        /// elements are unhooked and new ones hooked, so each element has at most one subscription.
        /// </summary>
        private void SyncHooks()
        {
            // element → the collection item that owns it (composite's inner controls
            // report under the composite's own identity)
            Dictionary<FrameworkElement, FrameworkElement> wanted = [];
            foreach (FrameworkElement item in Fields)
                Collect(item, item, wanted);

            // Copied to a list so entries can be removed from _hooks while iterating; each removed
            // element is unsubscribed before its entry is dropped.
            foreach (FrameworkElement remove in _hooks.Keys.Where(k => !wanted.ContainsKey(k)).ToList())
            {
                _hooks[remove]();
                _hooks.Remove(remove);
            }

            // Elements already hooked are left alone, so their handler keeps the owner it captured
            // when it was first hooked.
            foreach ((FrameworkElement element, FrameworkElement owner) in wanted)
            {
                if (!_hooks.ContainsKey(element))
                    _hooks[element] = Hook(element, () => FieldValueChanged?.Invoke(this, owner));
            }
        }

        private static void Collect(FrameworkElement element, FrameworkElement owner, Dictionary<FrameworkElement, FrameworkElement> into)
        {
            // TryAdd keeps the first owner met when one element is reached twice. The panel itself
            // is recorded too, and gets the no-op unsubscriber unless it matches a case in Hook.
            into.TryAdd(element, owner);
            if (element is Panel panel)
                foreach (FrameworkElement child in panel.Children.OfType<FrameworkElement>())
                    Collect(child, owner, into);
        }

        /// <summary>Subscribes the appropriate value-change event; returns an unsubscriber.</summary>
        private static Action Hook(FrameworkElement element, Action raise)
        {
            // Cases are tested in order and the first match wins, so any subclass of Selector or
            // ToggleButton, such as a CheckBox, uses that case's events.
            switch (element)
            {
                case PasswordBox box:
                    RoutedEventHandler password = (_, _) => raise();
                    box.PasswordChanged += password;
                    // The unsubscriber closes over the same delegate instance that was added,
                    // which is what lets the later -= remove it.
                    return () => box.PasswordChanged -= password;

                case TextBox box:
                    TextChangedEventHandler text = (_, _) => raise();
                    box.TextChanged += text;
                    return () => box.TextChanged -= text;

                case AutoSuggestBox box:
                    TypedEventHandler<AutoSuggestBox, AutoSuggestBoxTextChangedEventArgs> suggest = (_, _) => raise();
                    box.TextChanged += suggest;
                    return () => box.TextChanged -= suggest;

                case Selector selector:
                    SelectionChangedEventHandler selection = (_, _) => raise();
                    selector.SelectionChanged += selection;
                    return () => selector.SelectionChanged -= selection;

                // Checked, Unchecked and Indeterminate all route to one handler, so every state
                // change of a three-state toggle is reported.
                case ToggleButton toggle:
                    RoutedEventHandler check = (_, _) => raise();
                    toggle.Checked += check;
                    toggle.Unchecked += check;
                    toggle.Indeterminate += check;
                    return () =>
                    {
                        toggle.Checked -= check;
                        toggle.Unchecked -= check;
                        toggle.Indeterminate -= check;
                    };

                case ToggleSwitch toggle:
                    RoutedEventHandler toggled = (_, _) => raise();
                    toggle.Toggled += toggled;
                    return () => toggle.Toggled -= toggled;

                case CalendarDatePicker picker:
                    TypedEventHandler<CalendarDatePicker, CalendarDatePickerDateChangedEventArgs> cdate = (_, _) => raise();
                    picker.DateChanged += cdate;
                    return () => picker.DateChanged -= cdate;

                case DatePicker picker:
                    EventHandler<DatePickerValueChangedEventArgs> date = (_, _) => raise();
                    picker.DateChanged += date;
                    return () => picker.DateChanged -= date;

                case TimePicker picker:
                    EventHandler<TimePickerValueChangedEventArgs> time = (_, _) => raise();
                    picker.TimeChanged += time;
                    return () => picker.TimeChanged -= time;

                case NumberBox box:
                    TypedEventHandler<NumberBox, NumberBoxValueChangedEventArgs> number = (_, _) => raise();
                    box.ValueChanged += number;
                    return () => box.ValueChanged -= number;

                case RangeBase range:
                    RangeBaseValueChangedEventHandler ranged = (_, _) => raise();
                    range.ValueChanged += ranged;
                    return () => range.ValueChanged -= ranged;

                case DateTimePicker picker:
                    EventHandler value = (_, _) => raise();
                    picker.ValueChanged += value;
                    return () => picker.ValueChanged -= value;

                case MonthYearPicker picker:
                    EventHandler<DateTimeOffset> month = (_, _) => raise();
                    picker.SelectedDateChanged += month;
                    return () => picker.SelectedDateChanged -= month;

                // These types are watched through a dependency property callback rather than an
                // event.
                case MaskedTextBox box:
                    return WatchProperty(box, MaskedTextBox.TextProperty, raise);

                case TypeableTimeBox box:
                    return WatchProperty(box, TypeableTimeBox.TimeProperty, raise);

                case ChipPickerControl picker:
                    return WatchProperty(picker, ChipPickerControl.ItemsProperty, raise);

                default:
                    // Unknown input type: no tracking.
                    return () => { };
            }
        }

        private static Action WatchProperty(DependencyObject target, DependencyProperty property, Action raise)
        {
            // The token returned by registration is needed to unregister this exact callback
            // later.
            long token = target.RegisterPropertyChangedCallback(property, (_, _) => raise());
            return () => target.UnregisterPropertyChangedCallback(property, token);
        }

        private void Rebuild()
        {
            // Nothing can be laid out until the grid exists.
            if (FieldGrid is null) return;

            // Clearing first lets Rebuild run any number of times; the items are detached here and
            // added back below.
            FieldGrid.Children.Clear();
            FieldGrid.RowDefinitions.Clear();
            if (TitleText is not null)
                TitleText.Visibility = string.IsNullOrWhiteSpace(Title)
                    ? Visibility.Collapsed : Visibility.Visible;

            // Example: A (Heading "Dates", Label "From"), B (Label "To") and C (no label) give row
            // 0 the heading, row 1 "From" and A, row 2 "To" and B, and row 3 C spanning both
            // columns.
            int row = 0;
            bool firstHeading = true;
            foreach (FrameworkElement child in Fields)
            {
                string heading = GetHeading(child);
                // Uses IsNullOrEmpty, unlike the title's whitespace check, so a whitespace-only
                // heading still produces a row.
                if (!string.IsNullOrEmpty(heading))
                {
                    FieldGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                    var header = new TextBlock
                    {
                        Text = heading,
                        Style = HeadingStyle(),
                        Margin = new Thickness(0, firstHeading ? 0 : 8, 0, 0),
                    };
                    Grid.SetRow(header, row);
                    Grid.SetColumn(header, 0);
                    Grid.SetColumnSpan(header, 2);
                    FieldGrid.Children.Add(header);
                    row++;
                }

                // Cleared after the first item whether or not it had a heading, so only a heading
                // on the first item gets no top margin.
                firstHeading = false;

                // Each item gets its own Auto row, whether or not a heading row was added before
                // it.
                FieldGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                string label = GetLabel(child);
                if (string.IsNullOrEmpty(label))
                {
                    Grid.SetRow(child, row);
                    Grid.SetColumn(child, 0);
                    Grid.SetColumnSpan(child, 2);
                }
                else
                {
                    var caption = new TextBlock
                    {
                        Text = label,
                        Style = (Style)Resources["CriteriaLabelStyle"],
                        VerticalAlignment = VerticalAlignment.Center,
                        // right edges line up and short labels pack toward the field
                        HorizontalAlignment = HorizontalAlignment.Right,
                    };
                    Grid.SetRow(caption, row);
                    Grid.SetColumn(caption, 0);
                    FieldGrid.Children.Add(caption);

                    Grid.SetRow(child, row);
                    Grid.SetColumn(child, 1);
                    Grid.SetColumnSpan(child, 1);
                }

                // Overrides any alignment the item set, so it fills its cell.
                child.HorizontalAlignment = HorizontalAlignment.Stretch;

                FieldGrid.Children.Add(child);
                row++;
            }
        }

        /// <summary>
        /// Caption for section headings: the application's body-strong text style when
        /// present, otherwise the panel's own fallback style.
        /// </summary>
        private Style HeadingStyle() =>
            Application.Current?.Resources.TryGetValue("BodyStrongTextBlockStyle", out object? style) == true
            && style is Style heading
                ? heading
                : (Style)Resources["CriteriaHeadingFallbackStyle"];
    }
}
