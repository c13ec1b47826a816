/*
 * Builds the corkboard's top bar in code and opens small in-place text editors. CreateTopBar
 * creates every control for the bar and stores most of them in the fields below, so the rest of
 * the class can reach them. It also wires their click, key, text and toggle events to the
 * control's handlers. ShowTextEditor fills a text box, shows its flyout and commits on Enter
 * through CommitEditorAsync, which hides the flyout and calls the caller's apply callback only for
 * changed, non-empty text.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Windows.System;

using Galtaro.Data.Dto.Corkboard;
namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardControl : UserControl
{
    /// <summary>
    /// These fields stay null until CreateTopBar runs, so any code that reads them must run after
    /// the top bar is built.
    /// </summary>
    private StackPanel TabsPanel;
    private TextBox AddFolderBox;
    private Flyout AddFolderFlyout;
    private Button AddFolderButton;
    private TextBox SearchBox;
    private ToggleButton DueThisWeekToggle;
    private TextBlock NewNoteLabel;
    private Button NewNoteButton;
    private Button AutoArrangeButton;
    private ToggleButton JokesToggle;
    private ToggleButton PetToggle;
    private StackPanel LegendPanel;
    private Button LegendButton;

    /// <summary>Builds the folder bar: the folder tabs with the new-folder
    /// button, then the search box and the board's buttons and toggles.</summary>
    private Grid CreateTopBar()
    {
        // The cast assumes the app resource under this key is a Style; the same style object is
        // shared by the confirm button and the new-note button.
        var accent = (Style)Application.Current.Resources["AccentButtonStyle"];

        TabsPanel = new StackPanel();

        AddFolderBox = new TextBox();
        AutomationProperties.SetAutomationId(AddFolderBox, "CorkAddFolderBox");
        AddFolderBox.KeyDown += OnAddFolderKeyDown;

        var addFolderConfirm = new Button { Style = accent };
        AutomationProperties.SetAutomationId(addFolderConfirm, "CorkAddFolderConfirm");
        addFolderConfirm.Click += OnAddFolderConfirmClick;

        var addFolderPanel = new StackPanel();
        addFolderPanel.Children.Add(AddFolderBox);
        addFolderPanel.Children.Add(addFolderConfirm);
        // The flyout is kept in a field, unlike the legend flyout, so code outside this method can
        // reach it.
        AddFolderFlyout = new Flyout { Content = addFolderPanel };

        // Setting Button.Flyout makes the button open the flyout on click by itself, so no click
        // handler is attached here.
        AddFolderButton = new Button { Flyout = AddFolderFlyout };
        AutomationProperties.SetAutomationId(AddFolderButton, "CorkAddFolderButton");
        AutomationProperties.SetName(AddFolderButton, "New folder");
        ToolTipService.SetToolTip(AddFolderButton, "New folder");

        var tabsRow = new StackPanel();
        tabsRow.Children.Add(TabsPanel);
        tabsRow.Children.Add(AddFolderButton);
        // The new-folder button sits in the same scrolled row as the tabs, so it scrolls together
        // with them.
        var tabsScroller = new ScrollViewer { Content = tabsRow };

        SearchBox = new TextBox();
        AutomationProperties.SetAutomationId(SearchBox, "CorkSearchBox");
        AutomationProperties.SetName(SearchBox, "Search cards");
        SearchBox.TextChanged += OnSearchTextChanged;

        DueThisWeekToggle = new ToggleButton();
        AutomationProperties.SetAutomationId(DueThisWeekToggle, "CorkDueThisWeekToggle");
        ToolTipService.SetToolTip(DueThisWeekToggle, "Show only cards that are overdue or due by Saturday");
        // Both Checked and Unchecked go to one handler, so it runs on every change of the toggle
        // in either direction.
        DueThisWeekToggle.Checked += OnDueThisWeekChanged;
        DueThisWeekToggle.Unchecked += OnDueThisWeekChanged;

        NewNoteLabel = new TextBlock();
        // The label has no text yet; the field keeps a reference to it so its text can be set
        // elsewhere.
        NewNoteButton = new Button { Content = NewNoteLabel, Style = accent };
        AutomationProperties.SetAutomationId(NewNoteButton, "CorkNewNoteButton");
        AutomationProperties.SetName(NewNoteButton, "New note");
        ToolTipService.SetToolTip(NewNoteButton, "Pin a new note");
        NewNoteButton.Click += OnNewNoteClick;

        AutoArrangeButton = new Button();
        AutomationProperties.SetAutomationId(AutoArrangeButton, "CorkAutoArrangeButton");
        AutomationProperties.SetName(AutoArrangeButton, "Auto-arrange");
        ToolTipService.SetToolTip(AutoArrangeButton, "Tidy the cards into columns");
        AutoArrangeButton.Click += OnAutoArrangeClick;

        JokesToggle = new ToggleButton();
        AutomationProperties.SetAutomationId(JokesToggle, "CorkJokesToggle");
        AutomationProperties.SetName(JokesToggle, "Jokes");
        ToolTipService.SetToolTip(JokesToggle, "Show the joke of the day on my board");
        JokesToggle.Checked += OnJokesToggled;
        JokesToggle.Unchecked += OnJokesToggled;

        PetToggle = new ToggleButton();
        AutomationProperties.SetAutomationId(PetToggle, "CorkPetToggle");
        AutomationProperties.SetName(PetToggle, "Pet of the Day");
        ToolTipService.SetToolTip(PetToggle, "Show the Pet of the Day on my board");
        PetToggle.Checked += OnPetToggled;
        PetToggle.Unchecked += OnPetToggled;

        LegendPanel = new StackPanel();
        // Only the legend's content panel is stored, so legend rows are added to that panel rather
        // than to the flyout.
        LegendButton = new Button { Flyout = new Flyout { Content = LegendPanel } };
        AutomationProperties.SetAutomationId(LegendButton, "CorkLegendButton");
        AutomationProperties.SetName(LegendButton, "Legend");
        ToolTipService.SetToolTip(LegendButton, "What the colors mean");

        var tools = new StackPanel();
        tools.Children.Add(SearchBox);
        tools.Children.Add(DueThisWeekToggle);
        tools.Children.Add(NewNoteButton);
        tools.Children.Add(AutoArrangeButton);
        tools.Children.Add(JokesToggle);
        tools.Children.Add(PetToggle);
        tools.Children.Add(LegendButton);

        var topBar = new Grid();
        topBar.Children.Add(tabsScroller);
        topBar.Children.Add(tools);
        return topBar;
    }

    /// <summary>Opens an in-place editor over a control (a tab label or a
    /// legend row) with the current text selected, so the user edits where
    /// they clicked instead of in a detached dialog.</summary>
    private void ShowTextEditor(TextBox box, Flyout flyout, string current, Func<string, Task> apply)
    {
        box.Text = current;
        box.KeyDown += async (_, e) =>
        {
            if (e.Key != VirtualKey.Enter) return;
            // The key is marked handled before the await, so the Enter press is not passed on
            // while the commit runs.
            e.Handled = true;
            // The value of current is captured when the editor opens, so the commit compares
            // against the text as it was at that moment.
            await CommitEditorAsync(box, flyout, current, apply);
        };
        flyout.ShowAt(box);
        // Select once the flyout has opened and laid out.
        DispatcherQueue?.TryEnqueue(box.SelectAll);
    }

    /// <summary>Commits the box text and closes the editor.</summary>
    private async Task CommitEditorAsync(TextBox box, Flyout flyout, string current, Func<string, Task> apply)
    {
        // Example: with current "Work", an input of "  Work " trims to "Work" and is not applied,
        // and an all-space input trims to "" and is dropped, so it acts as a cancel.
        var value = box.Text.Trim();
        // The flyout closes before the callback is awaited, so the editor goes away even when the
        // text is unchanged and while apply is still running.
        flyout.Hide();
        if (value.Length > 0 && value != current) await apply(value);
    }
}
