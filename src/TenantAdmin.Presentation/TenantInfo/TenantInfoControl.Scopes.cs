/*
 * Small holder classes nested in TenantInfoControl carry the state that its handlers and queries
 * need. CapabilityFilterScope, SearchScope and CredentialsDialogScope answer filter, match and
 * enable-state questions from the fields they hold. The two sandbox scopes read sandbox status
 * through the view model's Model. LayoutScope takes each control built for the layout, stores it
 * in a field on target, places it in its grid row or column, applies styles from resources and
 * hooks it to owner's event handlers.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using System;
using EditorActionBar = Galtaro.Components.Primitives.EditorActionBar;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Models.Shared;
using Galtaro.Shell.Presentation.Maintenance.Security.Users;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Data.Dto.Sandbox;
namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class TenantInfoControl : UserControl, IClosableControl
{
    private sealed partial class CapabilityFilterScope
    {
        /// <summary>
        /// TenantAdministration is offered only when isSupportTenant is set; every other capability is available
        /// to every tenant.
        /// </summary>
        internal bool IsAvailable(Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum c) => isSupportTenant || c != CapabilityEnum.TenantAdministration;

        /// <summary>
        /// Chip id is the enum's integer value. A capability in assignedSet comes out selected,
        /// SteelBlue on White; any other gets null for both colors.
        /// </summary>
        internal ChipVM ToChip(CapabilityEnum c) => new() {
            ChipId = (int)c,
            Name = c.ToString(),
            IsSelected = assignedSet.Contains(c),
            BackgroundColor = assignedSet.Contains(c) ? Microsoft.UI.Colors.SteelBlue : null,
            ForegroundColor = assignedSet.Contains(c) ? Microsoft.UI.Colors.White : null,
        };

        /// <summary>
        /// Matches the DTO whose CapabilityEnum equals the scope's prev value.
        /// </summary>
        internal bool IsPrevious(TenantCapabilityInfoDto c) => c.CapabilityEnum == prev;
    }

    /// <summary>
    /// Holds the dialog and both inputs so the two change handlers share them. All three fields
    /// must be set before either handler runs, because each handler reads all three.
    /// </summary>
    private sealed class CredentialsDialogScope
    {
        public Microsoft.UI.Xaml.Controls.ContentDialog dialog;
        public Microsoft.UI.Xaml.Controls.TextBox nameBox;
        public Microsoft.UI.Xaml.Controls.PasswordBox passwordBox;
        public CredentialsDialogScope()
        {
        }

        /// <summary>
        /// The primary button is enabled only while both boxes are non-empty. For example, name "a"
        /// with an empty password leaves it disabled.
        /// </summary>
        internal void OnNameChanged(object c, TextChangedEventArgs e) =>
            dialog.IsPrimaryButtonEnabled = nameBox.Text.Length > 0 && passwordBox.Password.Length > 0;

        /// <summary>
        /// Applies the same rule when the password changes, so the button state is right whichever
        /// box is filled last.
        /// </summary>
        internal void OnPasswordChanged(object c, RoutedEventArgs e) =>
            dialog.IsPrimaryButtonEnabled = nameBox.Text.Length > 0 && passwordBox.Password.Length > 0;
    }

    private sealed class SearchScope
    {
        public string query;
        public SearchScope()
        {
        }

        /// <summary>
        /// Null or empty input never matches. Otherwise this is a case-insensitive substring test,
        /// so query "ten" matches "Tenant". An empty query matches every non-empty string, since
        /// IndexOf returns 0 for it.
        /// </summary>
        internal bool Matches(string s) => !string.IsNullOrEmpty(s) && s.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0;
    }

    /// <summary>
    /// vm must be assigned before LoadStatusAsync is called. The status comes from vm.Model.
    /// </summary>
    private sealed class SandboxStatusScope
    {
        public TenantInfoViewModel vm;
        public SandboxStatusScope()
        {
        }

        internal System.Threading.Tasks.Task<Galtaro.Data.Dto.Sandbox.SandboxStatusDto> LoadStatusAsync(System.Threading.CancellationToken c) =>
            vm.Model.GetSandboxStatusAsync();
    }

    /// <summary>
    /// Same lookup as SandboxStatusScope, held in its own instance with its own vm.
    /// </summary>
    private sealed class SandboxRefreshScope
    {
        public TenantInfoViewModel vm;
        public SandboxRefreshScope()
        {
        }

        internal System.Threading.Tasks.Task<Galtaro.Data.Dto.Sandbox.SandboxStatusDto> LoadStatusAsync(System.Threading.CancellationToken c) =>
            vm.Model.GetSandboxStatusAsync();
    }

    private sealed partial class LayoutScope
    {
        /// <summary>
        /// Supplies the resource dictionary and the event handlers that get subscribed.
        /// </summary>
        public TenantInfoControl owner;
        /// <summary>
        /// Receives the references to the controls set up below.
        /// </summary>
        public TenantInfoControl target;
        public LayoutScope()
        {
        }

        /// <summary>
        /// Looks in the control's own resources first and falls back to the application's resources
        /// when the key is missing there.
        /// </summary>
        private object FindResource(string key) =>
            owner.Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];

        internal void SetUpUsersTab(PivotItem tab)
        {
            target.UsersTab = tab;
        }

        internal void SetUpTabsPivot(Pivot pivot)
        {
            target.TabsPivot = pivot;
            // The pivot takes column 0 of the header grid, and the close button takes column 1.
            Grid.SetColumn(pivot, 0);
            pivot.SelectionChanged += owner.TabsPivot_SelectionChanged;
        }

        internal void SetUpCloseButton(Button button)
        {
            target.CloseButton = button;
            Grid.SetColumn(button, 1);
            button.Style = (Style)FindResource("CloseButtonStyle");
            // A Z-index of 10 keeps the close button drawn above siblings that overlap its cell.
            Canvas.SetZIndex(button, 10);
            button.Click += owner.CloseButton_Click;
        }

        internal void SetUpHeaderBorder(Border border)
        {
            Grid.SetRow(border, 0);
            border.BorderBrush = (Microsoft.UI.Xaml.Media.Brush)FindResource("DividerStrokeColorDefaultBrush");
        }

        internal void SetUpAddUserButton(Button button)
        {
            target.AddUserButton = button;
            Grid.SetColumn(button, 1);
            button.Click += owner.AddUserButton_Click;
        }

        internal void SetUpEmbeddedUsersControl(UsersControl users)
        {
            target.EmbeddedUsersControl = users;
            Grid.SetRow(users, 1);
        }

        internal void SetUpUsersPane(Grid pane)
        {
            target.UsersPane = pane;
        }

        internal void SetUpCapabilitiesChipPicker(ChipPickerControl picker)
        {
            target.CapabilitiesChipPicker = picker;
            Grid.SetRow(picker, 0);
        }

        internal void SetUpCapabilityList(ListView list)
        {
            target.CapabilityList = list;
            list.ItemTemplate = (DataTemplate)FindResource("CapabilityListItemTemplate");
            list.ItemContainerStyle = (Style)FindResource("GaltaroListViewItemStyle");
            // Selecting an item in the list drives owner's CapabilityList_SelectionChanged.
            list.SelectionChanged += owner.CapabilityList_SelectionChanged;
        }

        internal void SetUpCapabilityHeader(TextBlock header)
        {
            target.CapabilityHeader = header;
            Grid.SetRow(header, 0);
        }

        internal void SetUpDescriptorEditorHost(StackPanel host)
        {
            target.DescriptorEditorHost = host;
        }

        internal void SetUpPayloadEditor(TextBox editor)
        {
            target.PayloadEditor = editor;
            // Every text edit in the payload box reaches owner's PayloadEditor_TextChanged.
            editor.TextChanged += owner.PayloadEditor_TextChanged;
        }

        internal void SetUpPayloadError(TextBlock error)
        {
            target.PayloadError = error;
            // The error text sits in row 2, under the editor, and uses the critical fill brush so
            // it reads as an error.
            Grid.SetRow(error, 2);
            error.Foreground = (Microsoft.UI.Xaml.Media.Brush)FindResource("SystemFillColorCriticalBrush");
        }

        internal void SetUpCapabilityActionBar(EditorActionBar actionBar)
        {
            target.CapabilityActionBar = actionBar;
            // The action bar sits in row 3. Its save and cancel requests go to owner's handlers.
            Grid.SetRow(actionBar, 3);
            actionBar.SaveRequested += owner.CapabilityActionBar_SaveRequested;
            actionBar.CancelRequested += owner.CapabilityActionBar_CancelRequested;
        }

        internal void SetUpCapabilitiesMasterDetail(DockBlade masterDetail)
        {
            target.CapabilitiesMasterDetail = masterDetail;
            Grid.SetRow(masterDetail, 1);
        }

        internal void SetUpCapabilitiesPane(Grid pane)
        {
            target.CapabilitiesPane = pane;
        }

        internal void SetUpLoadingRing(ProgressRing ring)
        {
            target.TenantInfoLoadingRing = ring;
            // A Z-index of 1 lifts the ring above siblings left at the default of 0.
            Canvas.SetZIndex(ring, 1);
            // The binding sets no Source, so IsTenantInfoLoading resolves against the ring's
            // DataContext. The converter turns the flag into a Visibility value.
            ring.SetBinding(UIElement.VisibilityProperty, new Binding
            {
                Path = new PropertyPath("IsTenantInfoLoading"),
                Converter = (IValueConverter)FindResource("BoolToVisibilityConverter")
            });
        }

        /// <summary>
        /// The detail labels differ only in row. Label N goes to row N, column 0, with the
        /// BodyStrongTextBlockStyle style.
        /// </summary>
        internal void SetUpDetailLabel0(TextBlock label)
        {
            Grid.SetRow(label, 0);
            Grid.SetColumn(label, 0);
            label.Style = (Style)FindResource("BodyStrongTextBlockStyle");
        }

        internal void SetUpDetailLabel1(TextBlock label)
        {
            Grid.SetRow(label, 1);
            Grid.SetColumn(label, 0);
            label.Style = (Style)FindResource("BodyStrongTextBlockStyle");
        }

        internal void SetUpDetailLabel2(TextBlock label)
        {
            Grid.SetRow(label, 2);
            Grid.SetColumn(label, 0);
            label.Style = (Style)FindResource("BodyStrongTextBlockStyle");
        }

        internal void SetUpDetailLabel3(TextBlock label)
        {
            Grid.SetRow(label, 3);
            Grid.SetColumn(label, 0);
            label.Style = (Style)FindResource("BodyStrongTextBlockStyle");
        }

        internal void SetUpDetailLabel4(TextBlock label)
        {
            Grid.SetRow(label, 4);
            Grid.SetColumn(label, 0);
            label.Style = (Style)FindResource("BodyStrongTextBlockStyle");
        }

        internal void SetUpDetailLabel5(TextBlock label)
        {
            Grid.SetRow(label, 5);
            Grid.SetColumn(label, 0);
            label.Style = (Style)FindResource("BodyStrongTextBlockStyle");
        }

        internal void SetUpDetailLabel6(TextBlock label)
        {
            Grid.SetRow(label, 6);
            Grid.SetColumn(label, 0);
            label.Style = (Style)FindResource("BodyStrongTextBlockStyle");
        }

        internal void SetUpDetailLabel7(TextBlock label)
        {
            Grid.SetRow(label, 7);
            Grid.SetColumn(label, 0);
            label.Style = (Style)FindResource("BodyStrongTextBlockStyle");
        }

        /// <summary>
        /// Row 8 is the last of the nine detail label rows, 0 through 8.
        /// </summary>
        internal void SetUpDetailLabel8(TextBlock label)
        {
            Grid.SetRow(label, 8);
            Grid.SetColumn(label, 0);
            label.Style = (Style)FindResource("BodyStrongTextBlockStyle");
        }
    }
}
