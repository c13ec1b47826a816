/*
 * Shows a company entity, sets a card layout state from the control's width, and lets the user
 * rename the company through a dialog. The constructor subscribes to load and size events. On
 * first load it resolves CompanyViewModel from the navigation region's service provider and makes
 * it the DataContext. A tap on the text box copies the current name into a separate editor view
 * model and shows the dialog. On Save, the edited name is written to both Name and FileAs through
 * UpdateAsync.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Uno.Extensions.Navigation;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.Web.WebView2.Core;

using Microsoft.UI.Xaml.Data;
using Uno.Toolkit.UI;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Models.Layout;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class CompanyControl : UserControl
{
    /// <summary>
    /// Widths at or above these thresholds select Normal and Wide. For example, 399 gives Narrow,
    /// 400 gives Normal and 800 gives Wide.
    /// </summary>
    private const double _mediumBreakpoint = 400;
    private const double _largeBreakpoint = 800;

    public CompanyControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
        SizeChanged += Control_SizeChanged;
        // Sets a state before the first SizeChanged arrives. Before layout ActualWidth is 0, so
        // this starts as Narrow.
        UpdateCardState(ActualWidth);
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing here means the view model is resolved and assigned only once, even if the
        // control is loaded again.
        Loaded -= OnLoaded;
        var serviceProvider = Region.GetServiceProvider(this);
        var viewModel = serviceProvider.GetRequiredService<CompanyViewModel>();
        DataContext = viewModel;
    }

    private void Control_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        UpdateCardState(e.NewSize.Width);
    }

    private void UpdateCardState(double currentWidth)
    {
        CurrentCardState = currentWidth switch
        {
            >= _largeBreakpoint => ControlSizeStateEnum.Wide,
            >= _mediumBreakpoint => ControlSizeStateEnum.Normal,
            _ => ControlSizeStateEnum.Narrow,
        };
    }

    private async void TextBoxTapped(object sender, TappedRoutedEventArgs e)
    {
        // Does nothing if the tap comes before OnLoaded has set the view model.
        var viewModel = DataContext as CompanyViewModel;
        if (viewModel is not null)
        {
            // Create a dialog for editing the company name

            var dialog = new CompanyEditorDialog();

            dialog.Title = "Edit Name";
            dialog.XamlRoot = this.XamlRoot;
            dialog.PrimaryButtonText = "Save";
            dialog.CloseButtonText = "Cancel";
            dialog.DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Primary;

            var serviceProvider = Region.GetServiceProvider(this);
            var editorViewModel = serviceProvider.GetRequiredService<CompanyEditorViewModel>();
            var editableModel = editorViewModel.Model;

            var currentEntity = await viewModel.Model.Entity;
            // A null entity leaves the editor's name null.
            await editableModel.Name.SetAsync(currentEntity?.Name);

            dialog.DataContext = editorViewModel;

            var result = await dialog.ShowAsync();

            if (result == ContentDialogResult.Primary)
            {
                var editorState = await editableModel.ToDto();
                EntityDto? modifiedEntity = null;

                // Reads the entity again after the dialog closes. If it is now null, the edit is
                // dropped.
                var modelEntity = await viewModel.Model.Entity;
                if (modelEntity is not null)
                {
                    modifiedEntity = modelEntity with
                    {
                        Name = editorState.Name,
                        FileAs = editorState.Name
                    };

                    await viewModel.Model.UpdateAsync(modifiedEntity);
                }

            }
        }
    }
}
