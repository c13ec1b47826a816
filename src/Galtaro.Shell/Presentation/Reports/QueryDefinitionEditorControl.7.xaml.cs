/*
 * Builds part of a query definition editor in code: each Configure method receives an already
 * created element, stores it in a field, gives it a style looked up by key from the application
 * resources, places it in a Grid row or column, and attaches its event handler. The nested
 * ParameterEdit class holds an editable copy of one QueryParameterDefinition and raises change
 * notifications. The element fields start as null! and are filled only when their Configure method
 * runs, so any handler or other member that reads a field needs that Configure call to have run
 * first.
 */
using System;
using System.ComponentModel;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI.Adapters;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Sources;
using Uno.Extensions.Navigation.Controls;
using Uno.Extensions.Navigation.Regions;
using Galtaro.Data.Dto;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Dispatching;

namespace Galtaro.Shell.Presentation.Reports;

public sealed partial class QueryDefinitionEditorControl : UserControl
{
    /// <summary>
    /// Holds a mutable, change-notifying copy of a parameter definition's ten values. Each setter
    /// compares the new value with the stored one and calls Notify only on a real change, so
    /// re-setting the same value raises nothing.
    /// </summary>
    private sealed class ParameterEdit : INotifyPropertyChanged
    {
        private string _name;
        private string _type;
        private string _defaultValueSql;
        private bool _isMultiValue;
        private bool _isRange;
        private bool _isSystem;
        private bool _isEnabled;
        private bool _isEditable;
        private int? _minValueCount;
        private int? _maxValueCount;

        /// <summary>
        /// Copies each value from d once, at construction. Later changes to d are not seen here,
        /// and the setters below write only to these fields, not back to d.
        /// </summary>
        public ParameterEdit(QueryParameterDefinition d)
        {
            _name = d.Name;
            _type = d.Type;
            _defaultValueSql = d.DefaultValueSql;
            _isMultiValue = d.IsMultiValue;
            _isRange = d.IsRange;
            _isSystem = d.IsSystem;
            _isEnabled = d.IsEnabled;
            _isEditable = d.IsEditable;
            _minValueCount = d.MinValueCount;
            _maxValueCount = d.MaxValueCount;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so Notify() inside the Name
        /// setter raises PropertyChanged with "Name". The null-conditional call does nothing when
        /// no one has subscribed.
        /// </summary>
        private void Notify([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public string Name
        {
            get => _name;
            // Ordinal comparison is case-sensitive: changing "abc" to "Abc" counts as a change and
            // notifies, while assigning identical text does not.
            set { if (!string.Equals(_name, value, StringComparison.Ordinal)) { _name = value; Notify(); } }
        }

        public string Type
        {
            get => _type;
            set { if (!string.Equals(_type, value, StringComparison.Ordinal)) { _type = value; Notify(); } }
        }

        public string DefaultValueSql
        {
            get => _defaultValueSql;
            set { if (!string.Equals(_defaultValueSql, value, StringComparison.Ordinal)) { _defaultValueSql = value; Notify(); } }
        }

        public bool IsMultiValue
        {
            get => _isMultiValue;
            // Plain inequality on bools: setting true when the field is already true is skipped
            // without notifying.
            set { if (_isMultiValue != value) { _isMultiValue = value; Notify(); } }
        }

        public bool IsRange
        {
            get => _isRange;
            set { if (_isRange != value) { _isRange = value; Notify(); } }
        }

        public bool IsSystem
        {
            get => _isSystem;
            set { if (_isSystem != value) { _isSystem = value; Notify(); } }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (_isEnabled != value) { _isEnabled = value; Notify(); } }
        }

        public bool IsEditable
        {
            get => _isEditable;
            set { if (_isEditable != value) { _isEditable = value; Notify(); } }
        }

        public int? MinValueCount
        {
            get => _minValueCount;
            // Comparison is between nullable ints. Going from null to 0 counts as a change and
            // notifies, while null to null and 3 to 3 do not.
            set { if (_minValueCount != value) { _minValueCount = value; Notify(); } }
        }

        public int? MaxValueCount
        {
            get => _maxValueCount;
            set { if (_maxValueCount != value) { _maxValueCount = value; Notify(); } }
        }
    }

    /// <summary>
    /// The null-forgiving initializers only silence nullable warnings. Each field really is null
    /// until its Configure method assigns it, and reading it earlier gives null.
    /// </summary>
    private StackPanel UsedByPanel = null!;
    private TextBox KeyBox = null!;
    private TextBox NameBox = null!;
    private TextBox DescriptionBox = null!;
    private ListView SetsList = null!;
    private Button AddSetButton = null!;
    private Button RemoveSetButton = null!;
    private TextBox SetNameBox = null!;
    private ComboBox RootEntityBox = null!;
    private SelectorBarItem FieldsSection = null!;
    private SelectorBarItem VariablesSection = null!;
    private SelectorBarItem ParametersSection = null!;
    private SelectorBarItem FilterSection = null!;
    private SelectorBar SetSectionBar = null!;
    private ListView FieldsList = null!;
    private Grid FieldsPanel = null!;
    private ListView VariablesList = null!;
    private Grid VariablesPanel = null!;
    private TextBlock ParametersHint = null!;
    private ListView ParametersList = null!;

    /// <summary>
    /// Resolves the key against Application.Current.Resources on every call, not against this
    /// control's own resources. The cast throws InvalidCastException if the resource found is not a
    /// Style.
    /// </summary>
    private static Style LookupStyle(string key) => (Style)Application.Current.Resources[key];

    /// <summary>
    /// The header goes in column 0 and is not kept in a field, so nothing else can reach it later
    /// through this class.
    /// </summary>
    private void ConfigureUsedByHeader(TextBlock header)
    {
        Grid.SetColumn(header, 0);
        header.Style = LookupStyle("GaltaroListSectionHeaderTextStyle");
    }

    private void ConfigureUsedByPanel(StackPanel panel)
    {
        UsedByPanel = panel;
    }

    private void ConfigureKeyLabel(TextBlock label)
    {
        label.Style = LookupStyle("GaltaroFieldLabelStyle");
    }

    /// <summary>
    /// The key, name and description boxes take columns 0, 1 and 2 of the Grid that holds them, in
    /// that order.
    /// </summary>
    private void ConfigureKeyBox(TextBox box)
    {
        KeyBox = box;
        Grid.SetColumn(box, 0);
        box.Style = LookupStyle("GaltaroFieldTextBoxStyle");
        // The handler is added with +=, so configuring the same box twice subscribes it twice and
        // each text change would run it twice.
        box.TextChanged += KeyBox_TextChanged;
    }

    private void ConfigureNameLabel(TextBlock label)
    {
        label.Style = LookupStyle("GaltaroFieldLabelStyle");
    }

    private void ConfigureNameBox(TextBox box)
    {
        NameBox = box;
        Grid.SetColumn(box, 1);
        box.Style = LookupStyle("GaltaroFieldTextBoxStyle");
        box.TextChanged += NameBox_TextChanged;
    }

    private void ConfigureDescriptionLabel(TextBlock label)
    {
        label.Style = LookupStyle("GaltaroFieldLabelStyle");
    }

    private void ConfigureDescriptionBox(TextBox box)
    {
        DescriptionBox = box;
        Grid.SetColumn(box, 2);
        box.Style = LookupStyle("GaltaroFieldTextBoxStyle");
        box.TextChanged += DescriptionBox_TextChanged;
    }

    private void ConfigureSetsHeader(TextBlock header)
    {
        Grid.SetRow(header, 0);
        header.Style = LookupStyle("GaltaroListSectionHeaderTextStyle");
    }

    /// <summary>
    /// The list sits in row 1, under the sets header in row 0. ItemContainerStyle applies to each
    /// item's container, not to the list itself.
    /// </summary>
    private void ConfigureSetsList(ListView list)
    {
        SetsList = list;
        Grid.SetRow(list, 1);
        list.ItemContainerStyle = LookupStyle("GaltaroListViewItemStyle");
        list.SelectionChanged += SetsList_SelectionChanged;
    }

    /// <summary>
    /// The add and remove buttons keep no layout settings here. They get only a stored reference
    /// and a Click handler.
    /// </summary>
    private void ConfigureAddSetButton(Button button)
    {
        AddSetButton = button;
        button.Click += AddSetButton_Click;
    }

    private void ConfigureRemoveSetButton(Button button)
    {
        RemoveSetButton = button;
        button.Click += RemoveSetButton_Click;
    }

    private void ConfigureSetNameLabel(TextBlock label)
    {
        label.Style = LookupStyle("GaltaroFieldLabelStyle");
    }

    private void ConfigureSetNameBox(TextBox box)
    {
        SetNameBox = box;
        Grid.SetColumn(box, 0);
        box.Style = LookupStyle("GaltaroFieldTextBoxStyle");
        box.TextChanged += SetNameBox_TextChanged;
    }

    private void ConfigureRootEntityLabel(TextBlock label)
    {
        label.Style = LookupStyle("GaltaroFieldLabelStyle");
    }

    /// <summary>
    /// The root entity selector takes column 1, beside the set name box in column 0, and uses the
    /// ComboBox-specific style key rather than the TextBox one.
    /// </summary>
    private void ConfigureRootEntityBox(ComboBox box)
    {
        RootEntityBox = box;
        Grid.SetColumn(box, 1);
        box.Style = LookupStyle("GaltaroFieldComboBoxStyle");
        box.SelectionChanged += RootEntityBox_SelectionChanged;
    }

    /// <summary>
    /// The four section items are only stored, with no style or handler. The selection handler is
    /// attached to the SelectorBar in ConfigureSetSectionBar.
    /// </summary>
    private void ConfigureFieldsSection(SelectorBarItem item)
    {
        FieldsSection = item;
    }

    private void ConfigureVariablesSection(SelectorBarItem item)
    {
        VariablesSection = item;
    }

    private void ConfigureParametersSection(SelectorBarItem item)
    {
        ParametersSection = item;
    }

    private void ConfigureFilterSection(SelectorBarItem item)
    {
        FilterSection = item;
    }

    /// <summary>
    /// The bar goes in row 1. Its SelectionChanged event fires when the user switches between the
    /// section items stored above.
    /// </summary>
    private void ConfigureSetSectionBar(SelectorBar bar)
    {
        SetSectionBar = bar;
        Grid.SetRow(bar, 1);
        bar.SelectionChanged += SetSectionBar_SelectionChanged;
    }

    private void ConfigureFieldsList(ListView list)
    {
        FieldsList = list;
        Grid.SetRow(list, 0);
        list.ItemContainerStyle = LookupStyle("GaltaroListViewItemStyle");
    }

    /// <summary>
    /// A fixed AutomationId lets UI automation locate the button. The button is not stored in a
    /// field, so after this call it is reachable only through the sender in its Click handler or
    /// through that id.
    /// </summary>
    private void ConfigureAddComputedFieldButton(Button button)
    {
        AutomationProperties.SetAutomationId(button, "QueryDefinitionEditorAddComputedFieldButton");
        Grid.SetRow(button, 1);
        button.Click += AddComputedFieldButton_Click;
    }

    /// <summary>
    /// Row 2 puts the panel below the fields list in row 0 and the add computed field button in row
    /// 1.
    /// </summary>
    private void ConfigureFieldsPanel(Grid panel)
    {
        FieldsPanel = panel;
        Grid.SetRow(panel, 2);
    }

    private void ConfigureVariablesList(ListView list)
    {
        VariablesList = list;
        Grid.SetRow(list, 1);
        list.ItemContainerStyle = LookupStyle("GaltaroListViewItemStyle");
    }

    /// <summary>
    /// As with the computed field button, this button is identified only by its AutomationId and
    /// its Click handler and is not kept in a field.
    /// </summary>
    private void ConfigureAddVariableButton(Button button)
    {
        AutomationProperties.SetAutomationId(button, "QueryDefinitionEditorAddVariableButton");
        Grid.SetRow(button, 2);
        button.Click += AddVariableButton_Click;
    }

    private void ConfigureVariablesPanel(Grid panel)
    {
        VariablesPanel = panel;
        Grid.SetRow(panel, 2);
    }

    /// <summary>
    /// The hint takes row 0, above the parameters list in row 1. No style is applied to it here.
    /// </summary>
    private void ConfigureParametersHint(TextBlock hint)
    {
        ParametersHint = hint;
        Grid.SetRow(hint, 0);
    }

    private void ConfigureParametersList(ListView list)
    {
        ParametersList = list;
        Grid.SetRow(list, 1);
        list.ItemContainerStyle = LookupStyle("GaltaroListViewItemStyle");
    }
}
