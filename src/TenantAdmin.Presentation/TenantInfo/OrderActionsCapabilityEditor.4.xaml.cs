using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Core.Presentation;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Workstation.Primitives.Capabilities;

namespace TenantAdmin.Presentation.TenantInfo;

/// <summary>
///     Master-detail editor over the tenant Order Actions capability's profiles
///     (<see cref="OrderActionCapabilityDto.Profiles" />), one profile per action type
///     (<see cref="OrderActionType" />).
///     <para>
///         Selecting a type in the left-hand list opens its <see cref="OrderActionGroupProfileDto" /> on the
///         right: the bulk action rule block and the action's own surface editor.
///     </para>
/// </summary>
public sealed partial class OrderActionsCapabilityEditor : UserControl
{
  /// <summary>The capability currently loaded.</summary>
  public OrderActionCapabilityDto Capability { get; set; } = new();

  /// <summary>
  ///     Loads <paramref name="source" />: makes sure the capability's profile dictionary, keyed by
  ///     <see cref="OrderActionType" />, holds one profile (with an action surface) and the list one row
  ///     per action type.
  /// </summary>
  public void Load( CapabilityOption? source )
  {
    // The source must not be null, because it is dereferenced without a check. Edits are made to
    // the returned value, never to source.Capability.
    Capability = source!.Capability.CloneCapabilityValue();
    Capability.Profiles ??= [];
    _listRows.Parsed.Clear();
    _ruleRows.Clear();
    foreach ( var type in OrderActionType.Types )
    {
      // TryAdd keeps any profile already saved for a type, so only missing types get a fresh empty
      // profile.
      Capability.Profiles.TryAdd( type, new OrderActionGroupProfileDto() );
      var profile = Capability.Profiles[ type ];
      // Every profile is given a surface here, so the surface panels can read it without a null
      // check.
      profile.ActionSurface ??= new ActionSurfacePreferenceDto();
      _listRows.Parsed.Add( new OrderActionListRow( type ) );
    }

    ActionList.ItemsSource = _listRows.FilterView;
    // This is null when OrderActionType.Types is empty. Setting SelectedItem raises
    // SelectionChanged, which fills the detail pane.
    var first = ( OrderActionListRow? ) ActionList.Items.FirstOrDefault();
    ActionList.SelectedItem = first;
  }

  private void ActionList_SelectionChanged( object sender, SelectionChangedEventArgs e )
  {
    UpdateTypeDependentState();
  }

  private void Field_TextChanged( object sender, TextChangedEventArgs e )
  {
    WriteBack();
  }

  private void Field_Toggled( object sender, RoutedEventArgs e )
  {
    WriteBack();
  }

  private void AddPayNowItem_Click( object sender, RoutedEventArgs e )
  {
    var profile = GetSelectedProfile();
    if ( profile is null ) return;
    profile.ActionSurface ??= new ActionSurfacePreferenceDto();
    profile.ActionSurface.EnablePayNow = true;
    UpdateSurfacePanels();
    WriteBack();
  }

  private void RemoveActionButton_Click( object sender, RoutedEventArgs e )
  {
    var profile = GetSelectedProfile();
    if ( profile is null ) return;
    // Dropping the rule discards all of its conditions. The row list and RulesHost are cleared
    // too, so the view stays in step.
    profile.BulkActionRule = null;
    _ruleRows.Clear();
    RulesHost.Children.Clear();
    RefreshSampleRows();
    RefreshRemoveActionState();
    WriteBack();
  }

  private void AddRule_Click( object sender, RoutedEventArgs e )
  {
    var profile = GetSelectedProfile();
    if ( profile is null ) return;
    profile.BulkActionRule ??= new OrderItemBulkActionRuleDto();
    profile.BulkActionRule.Conditions ??= [];
    var condition = new OrderItemBulkActionConditionDto();
    // The RuleRow holds the same condition instance, so edits made in the row go straight into the
    // profile's rule.
    profile.BulkActionRule.Conditions.Add( condition );
    _ruleRows.Add( new RuleRow( condition ) );
    // The ^1 index is the row added just above, which keeps RulesHost in the same order as
    // _ruleRows.
    RulesHost.Children.Add( BuildRuleRowGrid( _ruleRows[ ^1 ] ) );
    RefreshSampleRows();
    RefreshRemoveActionState();
    WriteBack();
  }

  private void Sample_Click( object sender, RoutedEventArgs e )
  {
    if ( sender is not Button button || button.Tag is not int rowIndex ) return;
    // Only a row that parses and matches the rules can become the sample. The index comes from the
    // button's Tag.
    if ( !_listRows.TryGet( rowIndex, out var parsed ) || !parsed.Matches ) return;
    _sampleCells[ rowIndex ] = parsed.Cells;
    RefreshSampleRows();
  }

  private void AddActionType( string type )
  {
    var profile = Capability.Profiles![ type ];
    if ( type.Is( OrderActionType.ChargeEmail ) ) profile.ActionSurface ??= new ActionSurfacePreferenceDto();
    if ( type.Is( OrderActionType.Invoice ) )
      profile.ActionSurface ??= new ActionSurfacePreferenceDto { HideInvoiceLinesAmountZero = false };
    if ( type.Is( OrderActionType.PayNow ) ) profile.ActionSurface ??= new ActionSurfacePreferenceDto();

    ReloadRulesForSelectedProfile();
    UpdateSurfacePanels();
    RefreshRemoveActionState();
    WriteBack();
  }

  private void ReloadRulesForSelectedProfile()
  {
    // Clearing first keeps a reload from doubling the rows of the previous profile.
    _ruleRows.Clear();
    RulesHost.Children.Clear();
    var profile = GetSelectedProfile();
    var rule = profile?.BulkActionRule;
    if ( rule?.Conditions is null ) return;

    foreach ( var condition in rule.Conditions )
    {
      _ruleRows.Add( new RuleRow( condition ) );
      RulesHost.Children.Add( BuildRuleRowGrid( _ruleRows[ ^1 ] ) );
    }
  }

  private void LayoutRoot_SizeChanged( object sender, SizeChangedEventArgs args )
  {
    layout = layout == LayoutModes.Narrow
      ? ResolveNarrowMobileCompact()
      : ResolveWideLayout();
    ApplyLayout();
  }

  /// <summary>
  ///     Builds a comma-separated row height list of <paramref name="count" /> entries, taking the heights
  ///     from <paramref name="heights" /> in order (cycled when there are fewer heights than rows).
  /// </summary>
  /// <param name="heights">Row heights, in order.</param>
  /// <param name="count">Number of rows to create.</param>
  /// <returns>Comma-separated row height list.</returns>
  private static string BuildRowDefinitionsString( double[] heights, int count )
  {
    var parts = new string[ count ];
    // Heights repeat when there are fewer of them than rows; for example {32, 48} with a count of
    // 3 gives "32,48,32". When count > 0, heights must not be empty, or the modulo divides by
    // zero.
    for ( var index = 0; index < count; index++ )
      parts[ index ] =
        $"{heights[ index % heights.Length ].ToString( CultureInfo.InvariantCulture )}";
    return string.Join( ",", parts );
  }

  private static string BuildColumnDefinitionsString( double[] widths )
  {
    // Invariant culture keeps 1.5 as "1.5". A comma decimal separator would split one width into
    // two entries.
    return string.Join( ",", widths.Select( width => $"{width.ToString( CultureInfo.InvariantCulture )}" ) );
  }
}
