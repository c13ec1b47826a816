using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Data.Dto.Querying;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// Visual editor over a <see cref="QueryDefinition"/>: field rows (column name, source path or
/// calculation, aggregate, display title), named sets, parameters, a filter editor, ORDER BY, and
/// who consumes the query.
/// </summary>
public sealed partial class QueryDefinitionEditorControl : UserControl
{
   public EditSession Definition { get; } = new();

   #region field rows

   public sealed class FieldEdit : ObservableObject
   {
      public QueryDefinitionField Field { get; }
      /// <summary>
      /// Shared with the control, not copied: changes to the control's ParameterNames collection
      /// show through in every row.
      /// </summary>
      public IList<string> ParameterNames { get; }

      public FieldEdit( QueryDefinitionField field, IList<string> parameterNames )
      {
         Field = field;
         ParameterNames = parameterNames;
      }

      private bool isPath;

      /// <summary>"Path" (a source path) or "Calc" (an expression) — the field is exactly one of them.</summary>
      public string Kind
      {
         // A value with no Single source, including a null value, reads as "Calc", so a fresh row
         // starts out as a calculation.
         get => Source is null || Source.Expression is not null || ( !isPath && Source.Path is null && Source.ModelName is null ) ? "Calc" : "Path";
         set => Rebuild( value == "Path" );
      }

      public string ColumnName
      {
         get => Field.ColumnName;
         // A null from the binding becomes an empty string, so ColumnName is never null.
         set => SetProperty( ref Field.ColumnName, value ?? string.Empty, nameof( ColumnName ) );
      }

      /// <summary>The value, exactly one of a source path / calculation; null while mid-edit on a bare DTO.</summary>
      public QueryDefinitionFieldSource Source => Field.Value?.Single;

      /// <summary>The aggregate over the value's collection path (dotted), or null.</summary>
      public string Aggregate
      {
         get => Field.Value?.Aggregate;
         set
         {
            if( Field.Value is not null )
            {
               // Blank or whitespace input clears the aggregate to null, so an empty cell never
               // leaves an empty string in the definition.
               Field.Value.Aggregate = string.IsNullOrWhiteSpace( value ) ? null : value;
               OnPropertyChanged( nameof( Aggregate ) );
            }
         }
      }

      /// <summary>The distinct filter over the aggregate's collection.</summary>
      public string AggregateFilter
      {
         get => Field.Value?.AggregateFilter;
         set
         {
            if( Field.Value is not null )
            {
               Field.Value.AggregateFilter = string.IsNullOrWhiteSpace( value ) ? null : value;
               OnPropertyChanged( nameof( AggregateFilter ) );
            }
         }
      }

      /// <summary>The "One" prefix: keep only the first related value when a path crosses a collection.</summary>
      public bool First
      {
         // A null First counts as false; it reads false even when no value exists yet.
         get => Field.Value is not null && ( Field.Value.First ?? false );
         set
         {
            if( Field.Value is not null )
            {
               // Only true is stored; unchecking writes null rather than false, so an unset flag
               // and a cleared one look the same.
               Field.Value.First = value ? true : null;
               OnPropertyChanged( nameof( First ) );
            }
         }
      }

      /// <summary>The path step (dotted ancestors + field), or null. Setting it switches to Path.</summary>
      public string SourcePath
      {
         get => Source?.Path;
         set
         {
            // Runs before the path is written, so a Calc row first becomes a Path and drops its
            // expression.
            Rebuild( true );
            if( Field.Value is not null )
               Field.Value.Path = string.IsNullOrWhiteSpace( value ) ? null : value;
            OnPropertyChanged();
         }
      }

      /// <summary>
      /// The (optional) source model name for a field from another source — a sibling source of the
      /// primary model, or a grouped/detail child's own model. Empty = the primary model. Setting it
      /// switches to Path.
      /// </summary>
      public string SourceModelName
      {
         get => Source?.ModelName;
         set
         {
            // Like SourcePath, switching to Path comes first; the path already typed is kept
            // because Rebuild copies it across.
            Rebuild( true );
            if( Field.Value is not null )
               Field.Value.ModelName = string.IsNullOrWhiteSpace( value ) ? null : value;
            OnPropertyChanged();
         }
      }

      /// <summary>The display title, or null.</summary>
      public string Title
      {
         get => Field.Title;
         set => SetProperty( ref Field.Title, string.IsNullOrWhiteSpace( value ) ? null : value, nameof( Title ) );
      }

      /// <summary>The expression (Calc), or null.</summary>
      public string Expression
      {
         get => Source?.Expression;
         set
         {
            // Switching to Calc here throws away the path and model name; only an expression
            // already on the value survives.
            Rebuild( false );
            if( Field.Value is not null )
               Field.Value.Expression = string.IsNullOrWhiteSpace( value ) ? null : value;
            OnPropertyChanged();
         }
      }

      /// <summary>
      /// Derives this row's kind from what is typed: an expression (with or without an aggregate over a
      /// collection path) is a Calc, anything else is a single Path.
      /// </summary>
      public void Sync()
      {
         if( Field.Value is null )
            return;

         // Goes through the Kind setter, so it always calls Rebuild: a row with an expression
         // becomes Calc and loses its path, and any other row becomes Path and loses its
         // calculation.
         Kind = string.IsNullOrWhiteSpace( Field.Value.Expression ) ? "Path" : "Calc";
      }

      private void Rebuild( bool path )
      {
         // A value is exactly one of a collection path and a calculation — set the one being edited,
         // keep the collection traversal (aggregate / First / model), and drop the other.
         var value = Field.Value ?? new();
         Field.Value = value;
         isPath = path;
         // Only the kept half of Single is copied; the new source never carries both a path and an
         // expression.
         value.Single = path
            ? new() { Path = value.Single?.Path, ModelName = value.Single?.ModelName }
            : new() { Expression = value.Single?.Expression };

         // Raised without a name, as the caller's member name, so Kind and Source bindings re-read
         // from the new Single.
         OnPropertyChanged();
         OnPropertyChanged( path ? nameof( SourcePath ) : nameof( Expression ) );
      }
   }

   /// <summary>
   /// One named query parameter, edited inline and bound to a field, an expression or another
   /// parameter. The option source is only meaningful for a field that points at a model table.
   /// The grid binds the <see cref="Parameter"/> object itself (never a DTO converted back), so the
   /// editor never sees a half-formed parameter.
   /// </summary>
   public sealed class ParameterEdit : ObservableObject
   {
      public QueryParameter Parameter { get; }
      public IList<string> FieldNames { get; }
      public IList<string> ParameterNames { get; }

      public ParameterEdit( QueryParameter parameter, IList<string> fieldNames, IList<string> parameterNames )
      {
         Parameter = parameter;
         FieldNames = fieldNames;
         ParameterNames = parameterNames;
      }

      private string bind;

      /// <summary>The value carrier: "Field", "Expression" or "Parameter" — it is exactly one.</summary>
      public string Bind
      {
         // A filled carrier wins (Field, then Parameter, then Expression); with none filled, the
         // last choice made here is shown, else no binding reads as "Parameter" and an empty
         // binding as "Expression".
         get => !string.IsNullOrWhiteSpace( Parameter.Binding?.Field ) ? "Field" :
                Parameter.Binding?.Parameter is not null ? "Parameter" :
                Parameter.Binding?.Expression is not null ? "Expression" :
                bind ?? ( Parameter.Binding is null ? "Parameter" : "Expression" );
         set
         {
            bind = value;
            // The binding is created on first choice so the clearing below always has an object to
            // write to.
            if( Parameter.Binding is null )
               Parameter.Binding = new();

            // Only the other two carriers are cleared; the chosen one keeps any value it already
            // has.
            if( value == "Field" )
            {
               Parameter.Binding.Expression = null;
               Parameter.Binding.Parameter = null;
            }
            else if( value == "Expression" )
            {
               Parameter.Binding.Field = null;
               Parameter.Binding.Parameter = null;
            }
            else
            {
               Parameter.Binding.Field = null;
               Parameter.Binding.Expression = null;
            }

            OnPropertyChanged();
         }
      }

      /// <summary>The row field taking the value (when bound by a field).</summary>
      public string Field
      {
         get => Parameter.Binding?.Field;
         set
         {
            // With no binding, typing here is dropped but still raises the change, so the grid
            // re-reads and shows the empty value.
            if( Parameter.Binding is not null )
               Parameter.Binding.Field = string.IsNullOrWhiteSpace( value ) ? null : value;
            OnPropertyChanged();
         }
      }

      /// <summary>The expression computing the value (when bound by an expression).</summary>
      public string Expression
      {
         get => Parameter.Binding?.Expression;
         set
         {
            if( Parameter.Binding is not null )
               Parameter.Binding.Expression = string.IsNullOrWhiteSpace( value ) ? null : value;
            OnPropertyChanged();
         }
      }

      /// <summary>The named parameter taking the value (when bound by another parameter).</summary>
      public string BoundParameter
      {
         get => Parameter.Binding?.Parameter;
         set
         {
            if( Parameter.Binding is not null )
               Parameter.Binding.Parameter = string.IsNullOrWhiteSpace( value ) ? null : value;
            OnPropertyChanged();
         }
      }

      /// <summary>The model of the options table, when the field points at one.</summary>
      public string OptionsModel
      {
         get => Parameter.Binding?.OptionSource?.ModelName;
         set
         {
            // Unlike Field, Expression and BoundParameter, the option setters create the binding
            // and option source on demand, so they never drop input.
            EnsureOptionSource().ModelName = string.IsNullOrWhiteSpace( value ) ? null : value;
            OnPropertyChanged();
         }
      }

      /// <summary>The table of the options table, when the field points at one.</summary>
      public string OptionsTable
      {
         get => Parameter.Binding?.OptionSource?.Table;
         set
         {
            EnsureOptionSource().Table = string.IsNullOrWhiteSpace( value ) ? null : value;
            OnPropertyChanged();
         }
      }

      /// <summary>The value column of the options table.</summary>
      public string OptionsValue
      {
         get => Parameter.Binding?.OptionSource?.Value;
         set
         {
            EnsureOptionSource().Value = string.IsNullOrWhiteSpace( value ) ? null : value;
            OnPropertyChanged();
         }
      }

      /// <summary>The label column of the options table.</summary>
      public string OptionsLabel
      {
         get => Parameter.Binding?.OptionSource?.Label;
         set
         {
            EnsureOptionSource().Label = string.IsNullOrWhiteSpace( value ) ? null : value;
            OnPropertyChanged();
         }
      }

      private QueryParameterOptionSource EnsureOptionSource()
      {
         if( Parameter.Binding is null )
            Parameter.Binding = new();

         // The option source is created only once and then reused, so the four option setters fill
         // in the same object.
         return Parameter.Binding.OptionSource ??= new();
      }
   }

   /// <summary>
   /// These collections are cleared and refilled in place by RebuildFields, so grids bound to them
   /// stay bound.
   /// </summary>
   public ObservableCollection<FieldEdit> Fields { get; } = [];
   public ObservableCollection<SetEdit> Sets { get; } = [];
   public ObservableCollection<ParameterEdit> Parameters { get; } = [];
   public ObservableCollection<string> FieldNames { get; } = [];
   public ObservableCollection<string> ParameterNames { get; } = [];

   #region set relations

   /// <summary>
   /// One named set row, edited inline. A source set gets its parent (a set or a dataset), while an
   /// explicit-values set keeps just the value list.
   /// </summary>
   public sealed class SetEdit : ObservableObject
   {
      public QueryDefinitionSet Set { get; }

      /// <summary>A source set (per-member relations, with a report instance as its parent).</summary>
      public bool IsSourceSet { get; }
      public bool IsExplicitSet => !IsSourceSet;

      /// <summary>The row set names a set can take as its parent.</summary>
      public IList<string> SetsSource { get; }

      public SetEdit( QueryDefinitionSet set, IList<string> setsSource )
      {
         Set = set;
         SetsSource = setsSource;
         // Fixed at construction from the set's runtime type; changing the set's kind needs a new
         // row.
         IsSourceSet = set is QueryDefinitionSourceSet;
      }

      public string Name
      {
         get => Set.Name;
         // A null name becomes an empty string, as with ColumnName.
         set => SetProperty( ref Set.Name, value ?? string.Empty, nameof( Name ) );
      }

      private string parentKind;

      /// <summary>A source set's parent kind: none (report instance), Set or Dataset.</summary>
      public string ParentKind
      {
         // Set takes precedence: when both Set and Dataset are present, the kind reads "Set".
         get => ( Set as QueryDefinitionSourceSet )?.From?.Set switch
         {
            { } => "Set",
            _ when ( Set as QueryDefinitionSourceSet )?.From?.Dataset is not null => "Dataset",
            _ => "None",
         };
         set
         {
            if( Set is not QueryDefinitionSourceSet source )
               return;
            parentKind = value;

            // Carries the current parent value over to the new kind, so switching between Set and
            // Dataset keeps the typed name.
            source.From = value == "None" ? null : new() { Set = value == "Set" ? ParentValue : null, Dataset = value == "Dataset" ? ParentValue : null };
            OnPropertyChanged();
            OnPropertyChanged( nameof( ParentValue ) );
         }
      }

      /// <summary>A source set's parent value — a set name or a dataset name, per the parent kind.</summary>
      public string ParentValue
      {
         get => ( Set as QueryDefinitionSourceSet )?.From?.Set ?? ( Set as QueryDefinitionSourceSet )?.From?.Dataset;
         set
         {
            // With no parent (kind "None") the value is ignored; choose a parent kind first.
            if( Set is QueryDefinitionSourceSet source && source.From is not null )
            {
               // Replaces From whole, so only one of Set and Dataset is ever filled after an edit.
               source.From = ( parentKind ?? ParentKind ) == "Dataset" ? new() { Dataset = value } : new() { Set = value };
               OnPropertyChanged();
            }
         }
      }
   }

   #endregion

   public ObservableCollection<string> Consumers { get; } = [];
   public ObservableCollection<string> FilterErrors { get; } = [];

   /// <summary>Re-checks the filter text against the sources.</summary>
   public void CheckFilter() => ValidateFilter( Definition.Raw );

   /// <summary>The section header above a stack panel, sharing the theme's subheading style.</summary>
   private static TextBlock SectionHeader( string text ) => new()
   {
      Text = text,
      Style = Application.Current.Resources[ "XTHeadingSmall" ] as Style,
      Margin = new( 0, 6, 0, 6 ),
   };

   /// <summary>
   /// Order matters: the name lists are filled before rows and grids are built, since rows and
   /// combo boxes share these collections.
   /// </summary>
   private void RebuildFields( IEnumerable<string> modelFields, IEnumerable<string> parameterNames )
   {
      FieldNames.Clear();
      foreach( var name in modelFields )
         FieldNames.Add( name );

      ParameterNames.Clear();
      foreach( var name in parameterNames )
         ParameterNames.Add( name );

      Fields.Clear();
      // A null list in the definition yields no rows.
      foreach( var field in Definition.Field ?? [] )
      {
         var row = new FieldEdit( field, ParameterNames );
         // Every row edit pushes the whole definition back to its raw form through SetRaw.
         row.PropertyChanged += ( _, _ ) => Definition.SetRaw();
         Fields.Add( row );
      }

      Sets.Clear();
      foreach( var set in Definition.Set ?? [] )
      {
         var row = new SetEdit( set, SetsSource );
         // Source sets have their relations written to raw once on load, before any edit.
         if( set is QueryDefinitionSourceSet source )
            Definition.SetRelationsRaw( source );

         row.PropertyChanged += ( _, _ ) =>
         {
            // Source sets refresh their relations and explicit sets refresh their values; a set's
            // kind never changes, so this branch is fixed per row.
            if( set is QueryDefinitionSourceSet source )
               Definition.SetRelationsRaw( source );
            else
               Definition.SetValuesRaw( set );
         };
         Sets.Add( row );
      }

      Parameters.Clear();
      foreach( var parameter in Definition.Parameter ?? [] )
      {
         var row = new ParameterEdit( parameter, FieldNames, ParameterNames );
         row.PropertyChanged += ( _, _ ) => Definition.SetRaw();
         Parameters.Add( row );
      }

      // The panel is cleared first so calling RebuildFields again replaces the grids instead of
      // stacking them.
      SummaryPanel.Children.Clear();
      SummaryPanel.Children.Add( new DataGrid
      {
         Style = Application.Current.Resources[ "XTSimpleGrid" ] as Style,
         ItemsSource = Fields,
         AutoGenerateColumns = false,
         Columns =
         {
            new DataGridComboBoxColumn
            {
               Header = Loc.G.CaptionKind,
               ItemsSource = new[]{ "Path", "Calc" },
               SelectedItemBinding = new Binding { Path = new( nameof( FieldEdit.Kind ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridComboBoxColumn
            {
               Header = Loc.G.CaptionField,
               ItemsSource = FieldNames,
               SelectedItemBinding = new Binding { Path = new( nameof( FieldEdit.ColumnName ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridTextColumn
            {
               Header = Loc.G.CaptionSource,
               Binding = new Binding { Path = new( nameof( FieldEdit.SourcePath ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridComboBoxColumn
            {
               Header = Loc.G.CaptionCalculation,
               ItemsSource = FieldNames,
               SelectedItemBinding = new Binding { Path = new( nameof( FieldEdit.Expression ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridTextColumn
            {
               Header = Loc.G.CaptionAggregate,
               Binding = new Binding { Path = new( nameof( FieldEdit.Aggregate ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridCheckBoxColumn
            {
               Header = Loc.G.CaptionOne,
               Binding = new Binding { Path = new( nameof( FieldEdit.First ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridTextColumn
            {
               Header = Loc.G.CaptionDistinct,
               Binding = new Binding { Path = new( nameof( FieldEdit.AggregateFilter ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridTextColumn
            {
               Header = Loc.G.CaptionTitle,
               Binding = new Binding { Path = new( nameof( FieldEdit.Title ) ), Mode = BindingMode.TwoWay },
            },
         },
      } );

      SummaryPanel.Children.Add( SectionHeader( Loc.G.CaptionSets ) );
      SummaryPanel.Children.Add( new DataGrid
      {
         Style = Application.Current.Resources[ "XTSimpleGrid" ] as Style,
         ItemsSource = Sets,
         AutoGenerateColumns = false,
         Columns =
         {
            new DataGridTextColumn
            {
               Header = Loc.G.CaptionName,
               Binding = new Binding { Path = new( nameof( SetEdit.Name ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridComboBoxColumn
            {
               Header = Loc.G.CaptionParent,
               ItemsSource = new[]{ "None", "Set", "Dataset" },
               SelectedItemBinding = new Binding { Path = new( nameof( SetEdit.ParentKind ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridComboBoxColumn
            {
               Header = Loc.G.CaptionParentSet,
               ItemsSource = SetsSource,
               SelectedItemBinding = new Binding { Path = new( nameof( SetEdit.ParentValue ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridTextColumn
            {
               Header = Loc.G.CaptionValues,
               Binding = new Binding
               {
                  Path = new( nameof( SetEdit.Set ) + "." + nameof( QueryDefinitionSet.ValuesText ) ),
                  Mode = BindingMode.TwoWay,
               },
            },
            new DataGridTextColumn
            {
               Header = Loc.G.CaptionRelations,
               IsReadOnly = true,
               Binding = new Binding { Path = new( nameof( SetEdit.Set ) + "." + nameof( QueryDefinitionSourceSet.RelationsText ) ) },
            },
         },
      } );

      SummaryPanel.Children.Add( SectionHeader( Loc.G.CaptionParameters ) );
      SummaryPanel.Children.Add( new DataGrid
      {
         Style = Application.Current.Resources[ "XTSimpleGrid" ] as Style,
         ItemsSource = Parameters,
         AutoGenerateColumns = false,
         Columns =
         {
            new DataGridTextColumn
            {
               Header = Loc.G.CaptionName,
               IsReadOnly = true,
               Binding = new Binding { Path = new( nameof( ParameterEdit.Parameter ) + "." + nameof( QueryParameter.Name ) ) },
            },
            new DataGridComboBoxColumn
            {
               Header = Loc.G.CaptionBind,
               ItemsSource = new[]{ "Field", "Expression", "Parameter" },
               SelectedItemBinding = new Binding { Path = new( nameof( ParameterEdit.Bind ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridComboBoxColumn
            {
               Header = Loc.G.CaptionField,
               ItemsSource = FieldNames,
               SelectedItemBinding = new Binding { Path = new( nameof( ParameterEdit.Field ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridTextColumn
            {
               Header = Loc.G.CaptionExpression,
               Binding = new Binding { Path = new( nameof( ParameterEdit.Expression ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridComboBoxColumn
            {
               Header = Loc.G.CaptionBoundParameter,
               ItemsSource = ParameterNames,
               SelectedItemBinding = new Binding { Path = new( nameof( ParameterEdit.BoundParameter ) ), Mode = BindingMode.TwoWay },
            },
            new DataGridComboBoxColumn
            {
               Header = Loc.G.CaptionModel,
               ItemsSource = FieldNames,
               SelectedItemBinding = new Binding { Path = new( nameof( ParameterEdit.OptionsModel ) ), Mode = BindingMode.TwoWay },
            },
         },
      } );

      FilterPanel.Children.Clear();
      var filter = new FilterGroupEditorControl();
      // Passes a null model to ModelTree when the app or its metadata is missing.
      filter.SetModelFields( ModelTree( ( Application.Current as App )?.ModelMetadata
         ?.BestMatch( Definition.ModelName, SelectPanel.SelectedColumns.OfType<IColumnDefinition>().Select( c => c.HeaderText ) ) ) );
      filter.SetParameterFields( Parameters.Select( p => p.Parameter.Name ) );
      filter.Fields.Clear();
      // Groups are added before conditions, so the editor lists them in that order.
      foreach( var group in Definition.Filter?.Group ?? [] )
         filter.Fields.Add( group );
      foreach( var condition in Definition.Filter?.Condition ?? [] )
         filter.Fields.Add( condition );
      filter.Changed += ( _, _ ) => Definition.SetRaw();
      FilterPanel.Children.Add( filter );

      OrderPanel.Children.Clear();
      var orderBy = new SortListEditorControl();
      orderBy.Fields.Clear();
      foreach( var column in FieldNames )
         orderBy.Fields.Add( column );
      // Order-by columns travel as one comma-joined string; an empty or null list gives an empty
      // string.
      orderBy.ColumnNames = string.Join( ",", Definition.OrderBy?.Select( o => o.Column ) ?? [] );
      orderBy.Changed += ( _, _ ) => Definition.SetRaw();
      OrderPanel.Children.Add( orderBy );
   }

   /// <summary>Adds a field row.</summary>
   private void AddVariable_Click( object sender, RoutedEventArgs e )
   {
      var row = new FieldEdit( new(), ParameterNames ) { ColumnName = $"Variable{Fields.Count + 1}" };
      Definition.Field = [ .. Definition.Field ?? [], row.Field ];
      row.PropertyChanged += ( _, _ ) => Definition.SetRaw();
      Fields.Add( row );
      Definition.SetRaw();
   }

   private void AddParameter_Click( object sender, RoutedEventArgs e )
   {
      var row = new ParameterEdit( new() { Name = $"Parameter{Parameters.Count + 1}", Type = "string" }, FieldNames, ParameterNames );
      Definition.Parameter = [ .. Definition.Parameter ?? [], row.Parameter ];
      row.PropertyChanged += ( _, _ ) => Definition.SetRaw();
      Parameters.Add( row );
      Definition.SetRaw();
   }

   /// <summary>Rebuilds the drilldown-target choices and the consumers list, from the other definitions.</summary>
   private void RefreshConsumers()
   {
      var definitions = WorkspaceStore.Instance.ReportSpecifications
         .SelectMany( specification => specification.Metadata )
         .ToList();

      var here = Definition.Name;
      // Targets are gathered from every definition, blank ones dropped and duplicates removed by
      // exact, case-sensitive text.
      var targets = definitions.SelectMany( m => m.Drilldowns ?? [] )
         .Select( d => d.Target )
         .Where( target => !string.IsNullOrWhiteSpace( target ) )
         .Distinct()
         .ToList();

      QueryDrilldownBox.ItemsSource = targets;

      Consumers.Clear();
      // Consumers match this query by name ignoring case, and are shown as "Owner.Consumer".
      foreach( var consumer in definitions.SelectMany( meta => meta.Consumers?.Select( c => ( meta.Name!, c ) ) ?? [] ) )
         if( string.Equals( consumer.c.Query, here, StringComparison.OrdinalIgnoreCase ) )
            Consumers.Add( $"{consumer.Item1}.{consumer.c.Name}" );
   }

   private void ValidateFilter( QueryDefinition? definition )
   {
      // Replaces the earlier messages, so an empty result clears the list.
      FilterErrors.Clear();
      foreach( var sentence in FilterGrammar.Check( definition ) )
         FilterErrors.Add( sentence );
   }
   #endregion
}
