/*
 * Refreshes the lane selector labels with each lane's count. It also rebuilds the Ready lane's
 * summary line, its hidden-checked note and whether Submit is enabled, all from the ready lines,
 * the selection SelectedReady returns and the form state. Separately, it builds the commission
 * line card template by parsing a XAML string with XamlReader.Load. In that template the check box
 * binds IsChecked two-way, so ticking a card writes to the row that UpdateReadySummary counts.
 * Both update methods only read state and set controls, so what they show holds as of their last
 * call.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.CommissionProcessing;

/// <summary>
/// The line card template (read from XAML: the DataTemplate(Func) constructor is internal in Uno 7),
/// the lane counts on the selector and the Ready lane's selection summary with the Submit button's state.
/// </summary>
public sealed partial class CommissionProcessingControl : UserControl, IClosableControl
{
    // "Ready (3)", "Pending (1)", "Processed (12)".
    private void UpdateSelectorCounts()
    {
        // Ready and Pending show their collections' sizes, while Processed shows the
        // _processedCount field, so that number changes only when the field is set.
        ReadyItem.Text = $"Ready ({_ready.Count})";
        PendingItem.Text = $"Pending ({_pending.Count})";
        ProcessedItem.Text = $"Processed ({_processedCount})";
    }

    // What is ticked among the visible ready lines, the ticked lines the search hides (they are
    // not submitted), and Submit: on while not busy, with an employee, a payroll date and a tick.
    private void UpdateReadySummary()
    {
        // The selection is read once and then used for the summary, the hidden count and the
        // Submit check, so all three agree.
        var selected = SelectedReady();
        // There are three cases: an empty ready lane gives blank text, no selection names the
        // visible count, and a selection names its count and total. Example: two selected lines of
        // 10 and 15 give Lines(2), then " selected · ", then Money(25).
        ReadySummary.Text = _ready.Count == 0
            ? string.Empty
            : selected.Count == 0
                ? $"{Lines(_readyVisible.Count)} ready · none selected"
                : $"{Lines(selected.Count)} selected · {Money(selected.Sum(r => r.Amount))}";

        // Checked lines outside the selection are the ones the search hides. Example: 5 checked in
        // _ready with 3 selected gives 2, and the note appears.
        var hidden = _ready.Count(r => r.IsChecked) - selected.Count;
        // The note warns that the hidden ticked lines will not be submitted, since Submit uses
        // only the selection.
        HiddenCheckedNote.Text = hidden > 0
            ? $"{Lines(hidden)} checked but hidden by the search; only the lines showing are submitted."
            : string.Empty;
        // The note is collapsed when nothing is hidden, so it takes no space in the layout.
        HiddenCheckedNote.Visibility = hidden > 0 ? Visibility.Visible : Visibility.Collapsed;

        // All four conditions must hold. For example, while _busy is true, Submit stays off even
        // with a ticked line, an employee and a payroll date.
        SubmitButton.IsEnabled = !_busy && _employeeId is not null && PayrollDate() is not null && selected.Count > 0;
    }

    // A commission line card for the ready / pending / processed lists: check box, customer and
    // order, amount; product line and line amount; carried-over and waiting-on chips beside the
    // metadata row (CommissionMetaText), and an accent ring while the line is checked.
    private static DataTemplate BuildCommissionLineCardTemplate() => (DataTemplate)XamlReader.Load(
        """
        <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
                      xmlns:local="using:Galtaro.Shell.Presentation.CommissionProcessing">
            <Grid>
                <Border Padding="12,8" Margin="0,3" CornerRadius="6" BorderThickness="1"
                        Background="{ThemeResource CardBackgroundFillColorDefaultBrush}"
                        BorderBrush="{ThemeResource CardStrokeColorDefaultBrush}">
                    <Grid ColumnSpacing="12">
                        <Grid.ColumnDefinitions>
                            <ColumnDefinition Width="Auto" />
                            <ColumnDefinition Width="*" />
                            <ColumnDefinition Width="Auto" />
                        </Grid.ColumnDefinitions>
                        <Grid.RowDefinitions>
                            <RowDefinition Height="Auto" />
                            <RowDefinition Height="Auto" />
                            <RowDefinition Height="Auto" />
                        </Grid.RowDefinitions>
                        <CheckBox Grid.RowSpan="3" MinWidth="0" Padding="0" VerticalAlignment="Center"
                                  IsChecked="{Binding IsChecked, Mode=TwoWay}" Visibility="{Binding CheckVisibility}" />
                        <StackPanel Grid.Column="1" Orientation="Horizontal" Spacing="8">
                            <TextBlock Text="{Binding Customer}" FontWeight="SemiBold" TextTrimming="CharacterEllipsis"
                                       Style="{StaticResource GaltaroTitleTextStyle}" />
                            <TextBlock Text="{Binding OrderLabel}" VerticalAlignment="Center"
                                       Style="{StaticResource GaltaroSupportingTextStyle}" />
                        </StackPanel>
                        <TextBlock Grid.Column="2" Text="{Binding AmountText}" FontWeight="SemiBold" HorizontalAlignment="Right"
                                   FontSize="{StaticResource GaltaroFontSizeHeader}" />
                        <TextBlock Grid.Row="1" Grid.Column="1" Margin="0,2,0,0" Text="{Binding ProductLine}"
                                   TextTrimming="CharacterEllipsis" Style="{StaticResource GaltaroBodyTextStyle}" />
                        <TextBlock Grid.Row="1" Grid.Column="2" Margin="0,2,0,0" Text="{Binding LineAmountText}"
                                   HorizontalAlignment="Right" Style="{StaticResource GaltaroSupportingTextStyle}" />
                        <Grid Grid.Row="2" Grid.Column="1" Grid.ColumnSpan="2" Margin="0,6,0,0" ColumnSpacing="8">
                            <Grid.ColumnDefinitions>
                                <ColumnDefinition Width="Auto" />
                                <ColumnDefinition Width="*" />
                            </Grid.ColumnDefinitions>
                            <StackPanel Orientation="Horizontal" Spacing="6" VerticalAlignment="Top">
                                <Border Padding="6,1" CornerRadius="4" Background="{ThemeResource SystemFillColorCautionBackgroundBrush}"
                                        Visibility="{Binding FlagVisibility}" ToolTipService.ToolTip="{Binding FlagTip}">
                                    <TextBlock Text="CARRIED OVER" Style="{StaticResource GaltaroChipTextStyle}" />
                                </Border>
                                <Border Padding="6,1" CornerRadius="4" Background="{ThemeResource SystemFillColorCautionBackgroundBrush}"
                                        Visibility="{Binding WaitingOnVisibility}">
                                    <TextBlock Text="{Binding WaitingOnChip}" Style="{StaticResource GaltaroChipTextStyle}" />
                                </Border>
                            </StackPanel>
                            <TextBlock Grid.Column="1" VerticalAlignment="Center" TextWrapping="Wrap"
                                       local:CommissionMetaText.Row="{Binding}" Style="{StaticResource GaltaroCaptionTextStyle}" />
                        </Grid>
                    </Grid>
                </Border>
                <Border Margin="0,3" CornerRadius="6" BorderThickness="2" IsHitTestVisible="False"
                        BorderBrush="{ThemeResource AccentFillColorDefaultBrush}" Visibility="{Binding CheckedVisibility}" />
            </Grid>
        </DataTemplate>
        """);
}
