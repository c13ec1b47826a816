using System;
using System.Collections.Generic;
using System.Linq;

using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using Uno.Extensions.Navigation;

using Windows.Storage.Pickers;

using WinRT.Interop;

using Galtaro.Common.Disposables;
using Galtaro.Data.Dto;
using Galtaro.Shell.Messaging;
using Galtaro.Shell.Presentation.Main;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Import;

namespace Galtaro.Shell.Presentation.Import
{
    /// <summary>
    /// The import workspace as a document tab.
    /// One area in, one area out: the dialog's choices (workbook, area, mode) come
    /// in with the last choice; the run streams into this tab.
    /// </summary>
    public sealed partial class ImportControl : UserControl, IClosableControl
    {
        public ImportControl()
        {
            this.InitializeComponent();

            // A multi-level link description can stand for several tables, which
            // doesn't map onto a single area's target: route the user back. Linked
            // N:M nodes still fall through, as single areas do.
            if (ImportModeLog.LastChoice is { } choice
                && IsMultiLevelDescription(choice.Area, Mapping.Descriptions))
            {
                // Routing back reopens the workbook dialog before closing this tab, so the user
                // lands on the choice instead of an empty workspace.
                WeakReferenceMessenger.Default.Send(new OpenDialogWindowMessage(typeof(ImportWorkbookDialog)));
                this.RequestClose();

                // Returning here skips the rest of setup; the tab is already closing and its
                // handlers are never wired.
                return;
            }

            // A form-personalized catalog control sees one form's fields; whole-table
            // imports of the same area (and belt and braces, a definition saved from
            // the form when form context wasn't declared) route back too.
            if (ImportModeLog.LastChoice is { } fieldChoice
                && IsRestrictedToFormFields(fieldChoice.Area, Mapping.Descriptions)
                && fieldChoice.Mode != ImportShaping.ImportMode.ManyToMany)
            {
                WeakReferenceMessenger.Default.Send(new OpenDialogWindowMessage(typeof(ImportWorkbookDialog)));
                this.RequestClose();

                return;
            }
            // The checkbox starts from the saved preference and writes back on each toggle, so the
            // choice carries over to the next import.
            CreateLookupsCheck.IsChecked = Services.Preferences.ImportCreateMissingLookups;
            CreateLookupsCheck.Checked += (_, _) => Services.Preferences.ImportCreateMissingLookups = true;
            CreateLookupsCheck.Unchecked += (_, _) => Services.Preferences.ImportCreateMissingLookups = false;

            // Resolved after the routing checks, so a tab that closes itself at once never asks
            // the container for the data API.
            Sql = Services.GetRequiredService<IApiClient>();

            // File pickers on desktop need the owner window's handle before they are shown; both
            // pickers take the main window's.
            WinRT.Interop.InitializeWithWindow.Initialize(FolderPicker, WindowNative.GetWindowHandle(MainWindow.Instance));
            WinRT.Interop.InitializeWithWindow.Initialize(FilePicker, WindowNative.GetWindowHandle(MainWindow.Instance));


            // Keep the tab header's Cancel enabled in step with the run button,
            // and its label in step with the step so the x reads as what it does.
            RunButton.RegisterPropertyChangedCallback(Button.IsEnabledProperty, (_, _) => SyncCloseState());
            StepSelector.SelectionChanged += (_, _) => SyncCloseState();
        }


        #region Fields


        private readonly ReferenceSet<IDisposable> Buttons = new();

        #endregion


        #region Declarations

        private static IReadOnlyList<Mapping.Description> Descriptions { get; } = Mapping.Descriptions;

        /// <summary>
        /// The form-personalized copy of the control behind the form dialog, if it
        /// has one.
        /// </summary>
        private IReadOnlyList<Mapping.Description> ScopedDescriptions;

        /// <summary>The source the mapping reads from (the selected sheet or file piece).</summary>
        private IXcel Source;

        /// <summary>The data API, meta reads for the vocabularies.</summary>
        private IApiClient Sql;

        #endregion

        #region Handlers

        private void Suggest_Click(object sender, RoutedEventArgs e)
            => ApplySuggestions(AreaLabelOf(SelectedTarget));

        #endregion

        #region Extensions





        public void Dispose()
        {
            // Each registered button disposable is released once here; Buttons is never cleared,
            // so a second Dispose would dispose them again.
            foreach (var button in this.Buttons)
                button.Dispose();
        }

        #endregion
    }
}
