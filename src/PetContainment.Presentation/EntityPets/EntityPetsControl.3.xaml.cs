/*
 * Wires the pet detail editor's elements into the owning EntityPetsControl: each SetUp method
 * receives an already created element, stores it in a field of __that, and sometimes sets its grid
 * placement, data bindings and event handlers on __that. None of the bindings names a Source, so
 * each one resolves against the element's DataContext, which must expose Breeds, Genders,
 * Receivers, IsDirty and a Pet object. The Pet properties are bound two-way, so edits in these
 * controls are written back to Pet.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Presentation.CustomFields;
using Galtaro.Shell.Presentation.Shared;

namespace PetContainment.Presentation.EntityPets
{
    public sealed partial class EntityPetsControl : UserControl
    {
        private sealed partial class DetailElementSetup
        {
            /// <summary>
            /// No binding is set on the toggle here, so its IsOn state is not tied to the data
            /// context by this method; only the Toggled handler on __that reacts to it.
            /// </summary>
            internal void SetUpActiveToggle(ToggleSwitch toggle)
            {
                __that.ActiveToggle = toggle;
                Grid.SetColumn(toggle, 2);
                toggle.Toggled += __that.ActiveToggle_Toggled;
            }

            internal void SetUpPrimaryBreedCombo(ComboBox combo)
            {
                __that.PrimaryBreedCombo = combo;
                Grid.SetColumn(combo, 0);
                combo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Breeds") });
                // Two-way mode writes the user's pick back to Pet.PrimaryBreedId and moves the
                // selection when that property changes, provided it raises change notification.
                combo.SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, new Binding { Path = new PropertyPath("Pet.PrimaryBreedId"), Mode = BindingMode.TwoWay });
                combo.SelectionChanged += __that.PrimaryBreedCombo_SelectionChanged;
            }

            /// <summary>
            /// Checked and Unchecked go to separate handlers and, unlike the spay/neuter box, no
            /// binding or Indeterminate handler is attached here.
            /// </summary>
            internal void SetUpIsMixedToggle(CheckBox check)
            {
                __that.IsMixedToggle = check;
                check.Checked += __that.IsMixedToggle_Checked;
                check.Unchecked += __that.IsMixedToggle_Unchecked;
            }

            /// <summary>
            /// Shares the Breeds list with the primary combo but writes to Pet.MixedBreedId;
            /// Grid.Column is not set here, so it keeps whatever value it already has, 0 by
            /// default.
            /// </summary>
            internal void SetUpMixedBreedCombo(ComboBox combo)
            {
                __that.MixedBreedCombo = combo;
                combo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Breeds") });
                combo.SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, new Binding { Path = new PropertyPath("Pet.MixedBreedId"), Mode = BindingMode.TwoWay });
                combo.SelectionChanged += __that.MixedBreedCombo_SelectionChanged;
            }

            /// <summary>
            /// Placed in column 2, the same column index given to the active toggle, which only
            /// shares space if both sit in the same grid.
            /// </summary>
            internal void SetUpGenderCombo(ComboBox combo)
            {
                __that.GenderCombo = combo;
                Grid.SetColumn(combo, 2);
                combo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Genders") });
                combo.SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, new Binding { Path = new PropertyPath("Pet.GenderId"), Mode = BindingMode.TwoWay });
                combo.SelectionChanged += __that.GenderCombo_SelectionChanged;
            }

            /// <summary>
            /// IsChecked is a nullable bool, so a null Pet.SpayNeuter is shown as the indeterminate
            /// state and raises Indeterminate rather than Checked or Unchecked, which is why three
            /// handlers are attached.
            /// </summary>
            internal void SetUpSpayNeuterCheck(CheckBox check)
            {
                __that.SpayNeuterCheck = check;
                check.SetBinding(Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, new Binding { Path = new PropertyPath("Pet.SpayNeuter"), Mode = BindingMode.TwoWay });
                check.Checked += __that.SpayNeuterCheck_Checked;
                check.Unchecked += __that.SpayNeuterCheck_Unchecked;
                check.Indeterminate += __that.SpayNeuterCheck_Indeterminate;
            }

            /// <summary>
            /// Items come from Receivers and the selected value is bound two-way to
            /// Pet.ReceiverOrderItemId.
            /// </summary>
            internal void SetUpReceiverCombo(ComboBox combo)
            {
                __that.ReceiverCombo = combo;
                combo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Receivers") });
                combo.SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, new Binding { Path = new PropertyPath("Pet.ReceiverOrderItemId"), Mode = BindingMode.TwoWay });
                combo.SelectionChanged += __that.ReceiverCombo_SelectionChanged;
            }

            internal void SetUpNotesBox(TextBox box)
            {
                __that.NotesBox = box;
                // TextChanged fires on each edit, while a two-way TextBox.Text binding with the
                // default trigger writes back on lost focus, so Pet.Notes can lag behind the box
                // while the handler runs.
                box.SetBinding(TextBox.TextProperty, new Binding { Path = new PropertyPath("Pet.Notes"), Mode = BindingMode.TwoWay });
                box.TextChanged += __that.NotesBox_TextChanged;
            }

            internal void SetUpTitleText(TextBlock text)
            {
                __that._component_2 = text;
                // Indexing Application.Current.Resources throws if "GaltaroTitleTextStyle" is not
                // defined in the app resources; the same holds for the divider brush below.
                text.Style = (Style)Application.Current.Resources["GaltaroTitleTextStyle"];
            }

            /// <summary>
            /// Only stores the column definition; its width is neither read nor changed here.
            /// </summary>
            internal void SetUpCfCol2(ColumnDefinition column)
            {
                __that.CfCol2 = column;
            }

            internal void SetUpPetCustomFields(CustomFieldsControl fields)
            {
                __that.PetCustomFields = fields;
            }

            internal void SetUpPetCfPanel(StackPanel panel)
            {
                __that.PetCfPanel = panel;
                // Row 0, column 0 pairs with the receiver panel's row 0, column 1, putting the pet
                // and receiver custom fields side by side if both share one grid.
                Grid.SetRow(panel, 0);
                Grid.SetColumn(panel, 0);
            }

            internal void SetUpReceiverCustomFields(CustomFieldsControl fields)
            {
                __that.ReceiverCustomFields = fields;
            }

            internal void SetUpReceiverCfPanel(StackPanel panel)
            {
                __that.ReceiverCfPanel = panel;
                Grid.SetRow(panel, 0);
                Grid.SetColumn(panel, 1);
            }

            internal void SetUpCfGrid(Grid grid)
            {
                __that.CfGrid = grid;
            }

            /// <summary>
            /// The scroll viewer is not stored on __that. Disabling horizontal scrolling limits its
            /// content to the viewport width, and SizeChanged lets __that react to resizes.
            /// </summary>
            internal void SetUpDetailScroll(ScrollViewer scroll)
            {
                Grid.SetRow(scroll, 0);
                ScrollViewer.SetVerticalScrollBarVisibility(scroll, ScrollBarVisibility.Auto);
                ScrollViewer.SetHorizontalScrollBarVisibility(scroll, ScrollBarVisibility.Disabled);
                scroll.SizeChanged += __that.DetailScroll_SizeChanged;
            }

            internal void SetUpActionBar(EditorActionBar bar)
            {
                __that.ActionBar = bar;
                // No mode is given, so IsDirty flows one way from the data context to the bar.
                bar.SetBinding(EditorActionBar.IsDirtyProperty, new Binding { Path = new PropertyPath("IsDirty") });
                bar.SaveRequested += __that.ActionBar_SaveRequested;
                bar.CancelRequested += __that.ActionBar_CancelRequested;
                bar.DeleteRequested += __that.ActionBar_DeleteRequested;
            }

            internal void SetUpActionBarBorder(Border border)
            {
                __that._component_3 = border;
                // Row 1 puts the action bar border beneath the detail scroll viewer in row 0 when
                // both share a parent grid.
                Grid.SetRow(border, 1);
                border.BorderBrush = (Brush)Application.Current.Resources["DividerStrokeColorDefaultBrush"];
            }

            internal void SetUpMasterDetail(MasterDetailControl masterDetail)
            {
                __that.MasterDetail = masterDetail;
            }
        }
    }
}
