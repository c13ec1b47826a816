/*
 * Opens modal dialogs to edit a query set's parameters and computed values. Each dialog gets the
 * set's columns, parameters and entity data, and a confirmed result becomes a new edit row. Both
 * methods close the error bar first and return null unless the primary button is pressed, so
 * callers treat null as cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using Galtaro.Data.Dto.Querying;

namespace Galtaro.Shell.Presentation.Reports;

public sealed partial class QueryDefinitionEditorControl : UserControl
{
    private async Task<ParameterEdit> EditParameterAsync(SetEdit set, ParameterEdit row)
    {
        ErrorBar.IsOpen = false;

        var fields = new List<ModelFieldInfo>();
        if (!string.IsNullOrWhiteSpace(set.RootEntity))
        {
            // A failed field lookup is swallowed, so the dialog still opens with an empty field
            // list.
            try { fields = await Api.GetFieldsAsync(set.RootEntity); }
            catch (Exception) { }
        }

        var dialog = new QueryParameterDialog(row?.Parameter,
            row?.Binding,
            row?.OptionSource,
            set.Parameters.Where(p => p != row).Select(p => p.Parameter.Name),
            set.Fields.Select(f => f.ColumnName),
            set.Fields.Where(f => !string.IsNullOrWhiteSpace(f.SourcePath)).Select(f => f.ColumnName),
            set.RootEntity,
            _entities,
            fields,
            row?.UsedAsToken ?? false)
        {
            // A ContentDialog needs the host XamlRoot to show in this control's window.
            XamlRoot = XamlRoot
        };

        var result = await dialog.ShowAsync() == ContentDialogResult.Primary ? dialog.Result : null;
        // Token use is recomputed from the set as it is built now rather than copied from the old
        // row.
        return result is null ? null : new ParameterEdit(result.Parameter, result.Binding, result.OptionSource, UsesToken(BuildSet(set), result.Parameter.Name));
    }

    private async Task<FieldEdit> EditComputedValueAsync(SetEdit set, FieldEdit row, bool isNew, bool isVariable)
    {
        ErrorBar.IsOpen = false;

        var allPaths = await PathsOfAsync(set.RootEntity);
        // Root columns are fields and variables bound to a source path that are not themselves
        // computed.
        var rootColumns = set.Fields.Concat(set.Variables).Where(f => !string.IsNullOrWhiteSpace(f.SourcePath) && f.Computed is null)
            .Select(f => f.ColumnName).ToList();
        var context = new QueryComputedValueDialog.SetContext(
            set.RootEntity,
            allPaths,
            rootColumns,
            set.Fields.Where(f => string.IsNullOrWhiteSpace(f.SourcePath)).Select(f => f.ColumnName).ToList(),
            set.Parameters.Select(p => "@" + p.Parameter.Name).ToList(),
            _entities,
            PathsOfAsync);
        var dialog = new QueryComputedValueDialog(isNew ? null : row.ToField(), isVariable, rootColumns, context) { XamlRoot = XamlRoot };
        // A new row has no field to edit, so the dialog starts from the row's draft expression
        // instead.
        if (isNew) dialog.StartComputed(row.ToField().Expression);
        var result = await dialog.ShowAsync() == ContentDialogResult.Primary ? dialog.Result : null;
        return result is null ? null : new FieldEdit { Source = result, SourcePath = result.SourcePath, ColumnName = result.ColumnName };
    }
}
