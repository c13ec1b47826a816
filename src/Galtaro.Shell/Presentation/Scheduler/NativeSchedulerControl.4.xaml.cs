/*
 * Sets up the scheduler control's child elements one at a time: each Configure method receives an
 * already-built element and may place it in a Grid row or column, keep it in a field of the class,
 * attach a click or selection handler, bind a property to the data context, or apply a style, font
 * or brush from application resources. Every resource lookup goes through ApplyResource, so a
 * missing key leaves that property unchanged instead of throwing.
 */
#nullable enable

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Components.Scheduler.Controls;
using Galtaro.Shell.Presentation.Events;

namespace Galtaro.Shell.Presentation.Scheduler
{
	public sealed partial class NativeSchedulerControl : UserControl
	{
		/// <summary>
		/// Looks the key up only in the application-wide resource dictionary; if there is no
		/// current Application or the key is absent, the property keeps whatever value it already
		/// had, so a misspelled key fails silently.
		/// </summary>
		private static void ApplyResource(DependencyObject target, DependencyProperty property, string key)
		{
			if (Application.Current?.Resources is { } resources && resources.TryGetValue(key, out var value))
			{
				target.SetValue(property, value);
			}
		}

		private void ConfigureHeaderGrid(Grid grid)
		{
			Grid.SetRow(grid, 0);
		}

		private void ConfigureScrollViewer(ScrollViewer viewer)
		{
			ScrollViewer.SetVerticalScrollBarVisibility(viewer, ScrollBarVisibility.Auto);
		}

		private void ConfigureContentScrollViewer(ScrollViewer viewer)
		{
			Grid.SetRow(viewer, 1);
			ScrollViewer.SetVerticalScrollBarVisibility(viewer, ScrollBarVisibility.Auto);
		}

		private void ConfigureCalendarCombo(ComboBox combo)
		{
			CalendarCombo = combo;
			Grid.SetColumn(combo, 0);
			// The handler is added with +=, so configuring the same combo twice would run
			// CalendarCombo_SelectionChanged twice per change.
			combo.SelectionChanged += CalendarCombo_SelectionChanged;
		}

		private void ConfigureRefreshIcon(FontIcon icon)
		{
			ApplyResource(icon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");
		}

		private void ConfigureRefreshButton(Button button)
		{
			Grid.SetColumn(button, 1);
			ToolTipService.SetToolTip(button, "Refresh");
			button.Click += RefreshButton_Click;
		}

		private void ConfigureCompanyHeader(TextBlock text)
		{
			ApplyResource(text, FrameworkElement.StyleProperty, "BaseTextBlockStyle");
		}

		private void ConfigureCompanyList(ItemsControl list)
		{
			CompanyList = list;
		}

		private void ConfigureCompanyPanel(StackPanel panel)
		{
			CompanyPanel = panel;
			Grid.SetRow(panel, 1);
		}

		private void ConfigureResourceHeader(TextBlock text)
		{
			Grid.SetRow(text, 2);
			ApplyResource(text, FrameworkElement.StyleProperty, "BaseTextBlockStyle");
		}

		private void ConfigureSelectAllCheckBox(CheckBox checkBox)
		{
			SelectAllCheckBox = checkBox;
			Grid.SetRow(checkBox, 0);
			checkBox.Click += SelectAllCheckBox_Click;
		}

		private void ConfigureResourceList(ItemsControl list)
		{
			ResourceList = list;
			// The binding sets no Source, so "Resources" is resolved against the list's
			// DataContext, normally inherited from an ancestor; until that context exposes such a
			// property, ItemsSource stays unset.
			list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Resources") });
		}

		private void ConfigureResourceSpinner(ProgressRing spinner)
		{
			ResourceSpinner = spinner;
			// The span of two starts at the ring's own row, which is row 0 here because no row is
			// set, so it covers rows 0 and 1 of its parent Grid.
			Grid.SetRowSpan(spinner, 2);
			// Both bindings follow the DataContext without a converter: IsBusy drives the ring's
			// activity, and BusyVisibility must already be a Visibility value for the second
			// binding to take effect.
			spinner.SetBinding(ProgressRing.IsActiveProperty, new Binding { Path = new PropertyPath("IsBusy") });
			spinner.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("BusyVisibility") });
		}

		private void ConfigureResourcePanel(Grid panel)
		{
			ResourcePanel = panel;
			Grid.SetRow(panel, 3);
		}

		private void ConfigureNewEventHeader(TextBlock text)
		{
			ApplyResource(text, FrameworkElement.StyleProperty, "BaseTextBlockStyle");
		}

		private void ConfigureNewEventCaption(TextBlock text)
		{
			ApplyResource(text, TextBlock.FontSizeProperty, "GaltaroFontSizeCaption");
			ApplyResource(text, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
		}

		private void ConfigureNewEventRolesList(ItemsControl list)
		{
			NewEventRolesList = list;
		}

		private void ConfigureNewEventPanel(Border border)
		{
			NewEventPanel = border;
			Grid.SetRow(border, 4);
			ApplyResource(border, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush");
		}

		private void ConfigureSchedulerMap(SchedulerMapControl map)
		{
			SchedulerMap = map;
		}

		private void ConfigureMapHostBorder(Border border)
		{
			MapHostBorder = border;
			ApplyResource(border, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush");
		}

		private void ConfigureEventEditor(EventEditorControl editor)
		{
			EventEditor = editor;
		}

		private void ConfigureSchedulerHostBorder(Border border)
		{
			ApplyResource(border, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush");
			// Two separate lookups: either brush can be missing independently, leaving only that
			// one property at its default.
			ApplyResource(border, Border.BackgroundProperty, "ApplicationPageBackgroundThemeBrush");
		}

		private void ConfigureNativeScheduler(SchedulerControl scheduler)
		{
			NativeScheduler = scheduler;
		}
	}
}
