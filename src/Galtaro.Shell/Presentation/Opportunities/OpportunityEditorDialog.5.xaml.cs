/*
 * Opens the opportunity editor dialog for creating or editing, shows it modally and returns
 * whether anything changed. For edits, a customer navigation requested inside the dialog is passed
 * to the current-entity service only after the dialog closes. The pause, history, links and delete
 * sections are built in code. Each control is stored in an instance member, tagged with an
 * automation id and wired to its handler. BuildEditSections calls BuildPauseSection, so the pause
 * controls exist once the edit sections have been built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Galtaro.Api.Client;
using Galtaro.Data.Dto;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Opportunities;

public sealed partial class OpportunityEditorDialog : ContentDialog
{
    /// <summary>
    /// Creates a new opportunity dialog. <paramref name="pipelineId"/> is optional.
    /// </summary>
    public static async Task<bool> ShowCreateAsync(XamlRoot xamlRoot, int entityId, int? pipelineId = null)
    {
        var dialog = new OpportunityEditorDialog
        {
            XamlRoot = xamlRoot
        };
        // Initialization is awaited before ShowAsync, so the dialog's content is ready before it
        // appears.
        await dialog.InitCreateAsync(entityId, pipelineId);
        await dialog.ShowAsync();
        // Changed is read only after ShowAsync completes, when the dialog has closed.
        return dialog.Changed;
    }

    public static async Task<bool> EditAsync(XamlRoot xamlRoot, int opportunityId, bool showGoToCustomer = false)
    {
        var dialog = new OpportunityEditorDialog
        {
            XamlRoot = xamlRoot
        };
        await dialog.InitEditAsync(opportunityId);
        // This relies on InitEditAsync having loaded _opp. The button appears only when the caller
        // asks for it and the opportunity has a positive EntityId. For example, showGoToCustomer
        // true with EntityId 0 leaves it collapsed.
        dialog.GoToCustomerButton.Visibility = showGoToCustomer && dialog._opp.EntityId > 0
            ? Visibility.Visible
            : Visibility.Collapsed;
        await dialog.ShowAsync();

        // Navigation is deferred until after the dialog closes. The null-conditional call skips it
        // if the locator returns no service.
        if (dialog._goToEntityId > 0)
        {
            ServiceLocator.GetService<ICurrentEntityService>()?.RequestGoToEntity(dialog._goToEntityId);
        }

        return dialog.Changed;
    }

    /// <summary>
    /// Resolves an application-wide resource by key. An entry that is not a Style makes the cast
    /// throw.
    /// </summary>
    private static Style LookupStyle(string key) => (Style)Application.Current.Resources[key];

    private StackPanel BuildPauseSection(UIElement header)
    {
        PausedText = new TextBlock { Style = LookupStyle("GaltaroBodyTextStyle") };
        AutomationProperties.SetAutomationId(PausedText, "OppDialogPausedText");

        ResumeButton = new Button();
        AutomationProperties.SetAutomationId(ResumeButton, "OppDialogResume");
        ResumeButton.Click += OnResumeClick;

        PauseUntilPicker = new CalendarDatePicker
        {
            Header = new TextBlock { Style = LookupStyle("GaltaroFieldLabelStyle") }
        };
        AutomationProperties.SetAutomationId(PauseUntilPicker, "OppDialogPauseUntil");
        PauseUntilPicker.DateChanged += OnPauseUntilDateChanged;

        PauseToDoCheck = new CheckBox();
        // The checkbox sits in the Auto-width second column. The picker stays in column 0 and
        // takes the remaining star width.
        Grid.SetColumn(PauseToDoCheck, 1);
        AutomationProperties.SetAutomationId(PauseToDoCheck, "OppDialogPauseToDo");

        var pauseGrid = new Grid();
        pauseGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        pauseGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
        pauseGrid.Children.Add(PauseUntilPicker);
        pauseGrid.Children.Add(PauseToDoCheck);

        PauseNoteBox = new TextBox
        {
            Style = LookupStyle("GaltaroFieldTextBoxStyle"),
            Header = new TextBlock { Style = LookupStyle("GaltaroFieldLabelStyle") }
        };
        AutomationProperties.SetAutomationId(PauseNoteBox, "OppDialogPauseNote");

        PauseButton = new Button();
        AutomationProperties.SetAutomationId(PauseButton, "OppDialogPause");
        PauseButton.Click += OnPauseClick;

        PausePanel = new StackPanel();
        PausePanel.Children.Add(new TextBlock { Style = LookupStyle("GaltaroSubtleTextStyle") });
        PausePanel.Children.Add(pauseGrid);
        PausePanel.Children.Add(PauseNoteBox);
        PausePanel.Children.Add(PauseButton);

        // Children are stacked in the order header, paused status, resume button, then the pause
        // input panel.
        PauseSection = new StackPanel();
        PauseSection.Children.Add(header);
        PauseSection.Children.Add(PausedText);
        PauseSection.Children.Add(ResumeButton);
        PauseSection.Children.Add(PausePanel);
        return PauseSection;
    }

    private StackPanel BuildEditSections(IEnumerable<UIElement> leadingSections, UIElement pauseHeader)
    {
        EditSections = new StackPanel();
        foreach (var section in leadingSections)
        {
            EditSections.Children.Add(section);
        }

        // The pause section follows the caller's leading sections, keeping their enumeration
        // order.
        EditSections.Children.Add(BuildPauseSection(pauseHeader));

        EditSections.Children.Add(new TextBlock { Style = LookupStyle("GaltaroSectionHeaderTextStyle") });

        HistoryPanel = new StackPanel();
        AutomationProperties.SetAutomationId(HistoryPanel, "OppDialogHistoryPanel");
        EditSections.Children.Add(HistoryPanel);

        LinksHeader = new TextBlock { Style = LookupStyle("GaltaroSectionHeaderTextStyle") };
        EditSections.Children.Add(LinksHeader);

        LinksPanel = new StackPanel();
        AutomationProperties.SetAutomationId(LinksPanel, "OppDialogLinksPanel");
        EditSections.Children.Add(LinksPanel);

        var deleteConfirmButton = new Button { Style = LookupStyle("GaltaroWarningButtonStyle") };
        AutomationProperties.SetAutomationId(deleteConfirmButton, "OppDialogDeleteConfirm");
        deleteConfirmButton.Click += OnDeleteConfirmClick;

        var deleteFlyoutContent = new StackPanel();
        deleteFlyoutContent.Children.Add(deleteConfirmButton);
        // Deleting takes two steps. DeleteButton only opens this flyout, and OnDeleteConfirmClick
        // runs only from the confirm button inside it.
        DeleteFlyout = new Flyout { Content = deleteFlyoutContent };

        DeleteButton = new Button
        {
            Style = LookupStyle("GaltaroWarningButtonStyle"),
            Flyout = DeleteFlyout
        };
        AutomationProperties.SetAutomationId(DeleteButton, "OppDialogDelete");
        EditSections.Children.Add(DeleteButton);

        return EditSections;
    }

    private ProgressRing BuildSpinner()
    {
        Spinner = new ProgressRing();
        // The spinner is placed in row 2 of whichever Grid the caller adds it to.
        Grid.SetRow(Spinner, 2);
        return Spinner;
    }

    private void HookDialogEvents()
    {
        // Each call adds another subscription, so calling this twice would run
        // OnPrimaryButtonClick twice per click.
        PrimaryButtonClick += OnPrimaryButtonClick;
    }
}
