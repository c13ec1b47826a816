/*
 * Builds the control's parts in code. Each factory creates one element, hooks up its click or
 * selection handler and returns it for the caller to place. The add-form button, the two info bars
 * and the form list are also stored in same-named members so other handlers can reach them. The
 * other buttons and the name list are only returned, so the caller must keep them.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Components.Primitives;

namespace Galtaro.Shell.Presentation.Maintenance.ProspectSignup
{
    public sealed partial class ProspectSignupSettingsControl : UserControl, Galtaro.Shell.Services.CustomControl.IClosableControl
    {
        /// <summary>
        /// Stretching on both axes lets the control fill whatever space its host gives it.
        /// </summary>
        private void ApplyRootLayout()
        {
            HorizontalAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;
        }

        private Button CreateAddFormButton()
        {
            var button = new Button { Name = "AddFormButton" };
            button.Click += AddForm_Click;
            // Calling this again replaces the stored button. The earlier one stays subscribed to
            // AddForm_Click.
            AddFormButton = button;
            return button;
        }

        private InfoBar CreateStatusBar()
        {
            var bar = new InfoBar { Name = "StatusBar" };
            StatusBar = bar;
            return bar;
        }

        private InfoBar CreateErrorBar()
        {
            var bar = new InfoBar { Name = "ErrorBar" };
            ErrorBar = bar;
            return bar;
        }

        private ListView CreateFormList()
        {
            var list = new ListView { Name = "FormList" };
            // If the key is missing, the list keeps its default item container style. A resource
            // of another type becomes null through the cast, with the same result.
            if (Application.Current.Resources.TryGetValue("GaltaroListViewItemStyle", out var style))
            {
                list.ItemContainerStyle = style as Style;
            }
            list.SelectionChanged += FormList_SelectionChanged;
            FormList = list;
            return list;
        }

        private static ScrollViewer CreateDetailScrollViewer(UIElement content)
        {
            var viewer = new ScrollViewer
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Visible,
                Content = content
            };
            // The row index takes effect only once the caller adds the viewer to a Grid.
            Grid.SetRow(viewer, 0);
            return viewer;
        }

        private static DataTemplate CreateNameItemTemplate()
        {
            // Binds by property name, so any item placed in the list needs a public Name
            // property; items without one show empty text rather than failing. Loaded from XAML
            // text: the DataTemplate(Func) constructor is internal in Uno 7.
            return (DataTemplate)Microsoft.UI.Xaml.Markup.XamlReader.Load(
                """
                <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation">
                    <TextBlock Padding="4,2,4,2" Text="{Binding Name}" />
                </DataTemplate>
                """);
        }

        private ListView CreateNameList()
        {
            // Each call parses a fresh template, so separate name lists never share one instance.
            return new ListView { ItemTemplate = CreateNameItemTemplate() };
        }

        private Button CreateCopyUrlButton()
        {
            var button = new Button();
            button.Click += CopyUrl_Click;
            return button;
        }

        private Button CreateRegenerateButton()
        {
            var button = new Button();
            button.Click += OnRegenerateClicked;
            return button;
        }

        private Button CreateAddQuestionButton()
        {
            var button = new Button();
            button.Click += AddQuestion_Click;
            return button;
        }

        private Button CreateRemoveFormButton()
        {
            var button = new Button();
            button.Click += RemoveForm_Click;
            return button;
        }

        private void AttachEditActionBar(EditorActionBar bar)
        {
            // Nothing here unsubscribes. Attaching the same bar twice runs each save and cancel
            // handler twice.
            bar.SaveRequested += OnSaveRequested;
            bar.CancelRequested += OnCancelRequested;
        }
    }
}
