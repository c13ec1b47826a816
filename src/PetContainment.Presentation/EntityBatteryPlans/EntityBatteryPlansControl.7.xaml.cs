/*
 * Builds a year-and-month picker for a shipment row inside a flyout, and has the control call
 * Reposition when it loads and when it resizes. RenderMonthPicker clears the given panel and
 * rebuilds it for one year, and the year arrows call it again with the next or previous year.
 * Picking a month hides the flyout and passes the first day of that month to the model.
 */
#pragma warning disable 108
using System;
using System.Globalization;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using PetContainment.Client;
using PetContainment.Common;
using PetContainment.Presentation.Dialogs;
using Uno.Extensions.Reactive;
using Mapsui;
using Mapsui.Projections;
using Mapsui.Providers;
using Mapsui.Layers;
using Mapsui.Styles;
using Mapsui.Nts;
using Mapsui.Nts.Extensions;
using Mapsui.UI.Uno.Interactivity;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Input;
using PetContainment.Presentation.Shared;
using PetContainment.Presentation;
using Uno.Foundation.Extensions;
using PetContainment.Presentation.Style;
using NetTopologySuite.Geometries;
using NetTopologySuite.Utilities;

namespace PetContainment.Presentation.EntityBatteryPlans
{
    public sealed partial class EntityBatteryPlansControl : UserControl
    {
        public EntityBatteryPlansControl()
        {
            // Reposition runs once on load and again after every size change.
            this.Loaded += (_, _) => Reposition();
            this.SizeChanged += (_, _) => Reposition();
            this.InitializeComponent();
        }

        /// <summary>
        /// Calling this again with another year replaces everything in the panel, so the header and
        /// month grid never pile up.
        /// </summary>
        private void RenderMonthPicker(StackPanel panel, int year, ShipmentRow row, Flyout flyout)
        {
            panel.Children.Clear();

            var header = new Grid();
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // The arrows stay enabled only while the new year would remain within the years of
            // MinPickable and MaxPickable; if MinPickable falls in 2023, the previous arrow is off
            // at 2023.
            var previousYear = new Button { Content = "‹", MinWidth = 32d, IsEnabled = year > row.MinPickable.Year };
            var yearText = new TextBlock
            {
                Text = year.ToString(),
                FontWeight = FontWeights.SemiBold,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
            var nextYear = new Button { Content = "›", MinWidth = 32d, IsEnabled = year < row.MaxPickable.Year };

            previousYear.Click += (_, _) => RenderMonthPicker(panel, year - 1, row, flyout);
            nextYear.Click += (_, _) => RenderMonthPicker(panel, year + 1, row, flyout);

            Grid.SetColumn(previousYear, 0);
            Grid.SetColumn(yearText, 1);
            Grid.SetColumn(nextYear, 2);
            header.Children.Add(previousYear);
            header.Children.Add(yearText);
            header.Children.Add(nextYear);
            panel.Children.Add(header);

            var months = new Grid();
            for (int column = 0; column < 3; column++)
            {
                months.ColumnDefinitions.Add(new ColumnDefinition());
            }
            for (int monthRow = 0; monthRow < 4; monthRow++)
            {
                months.RowDefinitions.Add(new RowDefinition());
            }

            for (int month = 1; month <= 12; month++)
            {
                // Each month is tested by its first day, so with MinPickable on 15 March, March
                // itself is disabled because 1 March comes before it.
                var date = new DateOnly(year, month, 1);
                var monthButton = new Button
                {
                    Content = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(month),
                    Margin = new Thickness(2d),
                    MinWidth = 60d,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    IsEnabled = date >= row.MinPickable && date <= row.MaxPickable
                };

                // The scheduled month gets the accent style only when that resource exists and is
                // a Style; otherwise it keeps the default look.
                if (month == row.ScheduleDate.Month
                    && year == row.ScheduleDate.Year
                    && Application.Current.Resources.TryGetValue("AccentButtonStyle", out var accent)
                    && accent is Microsoft.UI.Xaml.Style accentStyle)
                {
                    monthButton.Style = accentStyle;
                }

                // The date is declared inside the loop, so each handler keeps its own month; the
                // flyout is hidden before the model call is awaited.
                monthButton.Click += async (_, _) =>
                {
                    flyout.Hide();
                    await Model.SetShipmentDateAsync(row, date, default);
                };

                // Months fill a 3×4 grid row by row; month 7 lands in column 0, row 2.
                Grid.SetColumn(monthButton, (month - 1) % 3);
                Grid.SetRow(monthButton, (month - 1) / 3);
                months.Children.Add(monthButton);
            }

            panel.Children.Add(months);
        }
    }
}
