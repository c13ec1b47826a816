/*
 * Lets a user choose product search filters in six combo boxes and turns the choices back into a
 * ProductSearchConfig. Initialize should run first: it binds each combo to its option list and
 * selects the configured id, using AnyId when that id is null. GetConfig reads every combo back,
 * mapping AnyId to null. The Done and Clear buttons only raise events for the host.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

namespace Galtaro.Shell.Presentation.Products
{
	public sealed partial class ProductPickerConfigureControl : UserControl
	{
		/// <summary>
		/// Sentinel meaning no filter; Apply writes it for null ids and Read turns it back into
		/// null.
		/// </summary>
		public const int AnyId = -1;

		public event EventHandler? CloseRequested;
		public event EventHandler? ClearRequested;

		public ProductPickerConfigureControl()
		{
			this.InitializeComponent();
		}

		public void Initialize(
				ProductSearchConfig config,
				IReadOnlyList<FilterOption> categories,
				IReadOnlyList<FilterOption> tags,
				IReadOnlyList<FilterOption> statuses,
				IReadOnlyList<FilterOption> companies,
				IReadOnlyList<FilterOption> types,
				IReadOnlyList<FilterOption> vendors)
		{
			Apply(CategoryCombo, categories, config.ProductCategoryId);
			Apply(FilterCombo, tags, config.ProductTagId);
			Apply(StatusCombo, statuses, config.ProductStatusId);
			Apply(CompanyCombo, companies, config.CompanyId);
			Apply(TypeCombo, types, config.ProductTypeId);
			Apply(VendorCombo, vendors, config.VendorId);
		}

		private static void Apply(
				ComboBox combo,
				IReadOnlyList<FilterOption> items,
				int? selectedId)
		{
			combo.ItemsSource = items;
			// A null id becomes AnyId, which Read later maps back to null.
			combo.SelectedValue = selectedId ?? AnyId;
		}

		/// <summary>
		/// The label and combo are hidden together; GetConfig still reads CompanyCombo when it is
		/// collapsed.
		/// </summary>
		public void SetCompanyVisible(bool visible)
		{
			var v = visible ? Visibility.Visible : Visibility.Collapsed;
			CompanyLabel.Visibility = v;
			CompanyCombo.Visibility = v;
		}

		public ProductSearchConfig GetConfig() => new()
		{
			ProductCategoryId = Read(CategoryCombo),
			ProductTagId = Read(FilterCombo),
			ProductStatusId = Read(StatusCombo),
			CompanyId = Read(CompanyCombo),
			ProductTypeId = Read(TypeCombo),
			VendorId = Read(VendorCombo)
		};

		/// <summary>
		/// A selection of 5 gives 5, while -1, no selection or any non-int value gives null.
		/// </summary>
		private static int? Read(ComboBox combo) =>
				combo.SelectedValue is int id && id != AnyId ? id : null;

		void Done_Click(object sender, RoutedEventArgs e) =>
				CloseRequested?.Invoke(this, EventArgs.Empty);

		/// <summary>
		/// The combos are not reset here; that is left to ClearRequested subscribers.
		/// </summary>
		void Clear_Click(object sender, RoutedEventArgs e) =>
				ClearRequested?.Invoke(this, EventArgs.Empty);
	}
}
